/*
 * Shows play and hides on once levelReached40 equals 40, and reverses this when the value is 0.
 * Main loads the value from "SavedLevel40".
 */
using UnityEngine;

[System.Serializable]
public class level40 : MonoBehaviour
{

	public int levelReached40;
	public  GameObject play;
	
	public GameObject on;

	// Use this for initialization
	public virtual void Start()
	{
		this.play.gameObject.active = false;
on.gameObject.active = true; 	
	}

	// Update is called once per frame
	public virtual void Update()
	{
		// Values other than 40 and 0 leave both objects unchanged.
		if (levelReached40 == 40)
		{	
			this.play.gameObject.active = true;
on.gameObject.active = false; 
			
		}else if (levelReached40 == 0)
		{					
			
			this.play.gameObject.active = false;
on.gameObject.active = true; 
			
		}

	}
	
	public virtual void Main()
	{
		
		// A missing key reads as 0, which keeps play hidden.
		levelReached40 = PlayerPrefs.GetInt("SavedLevel40");
	}

}
