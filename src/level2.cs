/*
 * Two GUI arrow buttons switch between two pages. A press on solok shows sahne1, and a press on
 * sagok shows sahne2. Each press also swaps this object's GUITexture image to level1 or el and
 * plays click. Start shows sahne1 first.
 */
using UnityEngine;

[System.Serializable]
public class level2 : MonoBehaviour
{

public  GUITexture solok;
		public GUITexture sagok;
		
		public GUIText sahne1;
		public GUIText sahne2;
		
		public AudioSource click;
	    public Texture2D level1 ; 		
		
		
		public Texture2D el; 
	// Use this for initialization
	public virtual void Start()
	{
			sahne1.gameObject.active = true;
			sahne2.gameObject.active = false;
	}

	// Update is called once per frame
	public virtual void Update()
	{
		// Burda ekrana dokunmayı yakalıyoruz
		foreach (Touch parmak in Input.touches)
		{
			
			if (parmak.phase == TouchPhase.Began)
			{
				if (solok.HitTest(parmak.position)) 
				{
					{
				
				
				sahne1.gameObject.active = true;
				sahne2.gameObject.active = false;
				
this.guiTexture.texture = level1;
					click.Play();


    			}

			 }
			}
			
			if (parmak.phase == TouchPhase.Began)			
			{
				// If the two areas overlap, a touch inside both runs both blocks, and sagok's
				// result is the one left showing.
				if (sagok.HitTest(parmak.position)) 
				{
					
					
					
					
					sahne1.gameObject.active = false;
					sahne2.gameObject.active = true;
					
this.guiTexture.texture = el; 
					click.Play();
					}
			}
}
}
}
