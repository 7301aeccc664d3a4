using UnityEngine;

[System.Serializable]
public class level1 : MonoBehaviour
{
	
public  GUIText Play; 
		

	// Use this for initialization
	public virtual void Start()
	{
		
	}

	// Update is called once per frame
	public virtual void Update()
	{
		{
	// The sine runs from -1 to 1, so the text stays fully hidden for half of each cycle, about
	// 0.63 seconds.
	float pingPong = Mathf.Sin(Time.time * 5);
	Color renk = Play.color;
	renk.a = pingPong;
	Play.color = renk;
		
	}

		// Burda ekrana dokunmayı yakalıyoruz
		foreach (Touch parmak in Input.touches)
		{
			
			// The scene loads on lift-off, not on first contact.
			if (parmak.phase == TouchPhase.Ended)
			{
				if (Play.HitTest(parmak.position)) 
				{
					
					
					Application.LoadLevel("2");
					}
		 
			
	}
		}
	}
}
