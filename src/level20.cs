/*
 * Shows play and hides on once levelReached20 equals 20, and reverses this when the value is 0.
 * Main loads the value from "SavedLevel20".
 */
using UnityEngine;

[System.Serializable]
public class level20 : MonoBehaviour
{
	public int levelReached20;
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
		// Values other than 20 and 0 leave both objects unchanged.
		if (levelReached20 == 20)
		{	
			this.play.gameObject.active = true;
			on.gameObject.active = false;
			
		}else if (levelReached20 == 0)
		{			
			
			this.play.gameObject.active = false;
			on.gameObject.active = true;
			
		}
		
	}
	
	public virtual void Main()
	{
		
		
		// A missing key reads as 0, which keeps play hidden.
		levelReached20 = PlayerPrefs.GetInt("SavedLevel20");
	}

}
