/*
 * Shows play and hides on once levelReached10 equals 10, and reverses this when the value is 0.
 * Main loads the value from "SavedLevel10".
 */
using UnityEngine;

[System.Serializable]
public class level10 : MonoBehaviour
{
	public int levelReached10;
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
		// Values other than 10 and 0 leave both objects unchanged.
		if (levelReached10 == 10)
		{	
			this.play.gameObject.active = true;
on.gameObject.active = false; 
			
		}else if (levelReached10 == 0)
		{			
			
			this.play.gameObject.active = false;
on.gameObject.active = true; 
			
		}

	}

	public virtual void Main()
	{
		
		// A missing key reads as 0, which keeps play hidden.
		levelReached10 = PlayerPrefs.GetInt("SavedLevel10");
	}


}
