using UnityEngine;

[System.Serializable]
public class geçiş2 : MonoBehaviour
{
	public  GUITexture sagok2;
		// Use this for initialization
	public virtual void Start()
	{
	
	}

	// Update is called once per frame
	public virtual void Update()
	{
		{

		// Burda ekrana dokunmayı yakalıyoruz
		foreach (Touch parmak in Input.touches)
		{
			// Loads "levelmenu2" on lift-off inside the arrow, so a touch that slides onto it also
			// counts.
			if (parmak.phase == TouchPhase.Ended)
			{
				if (sagok2.HitTest(parmak.position)) 
				{
					
					
					Application.LoadLevel("levelmenu2");
					}
		 

			
}
		}
	}
}
}
