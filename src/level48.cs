/*
 * Shows play and hides on once levelReached48 equals 48, and reverses this when the value is 0.
 * Main loads the value from "SavedLevel48".
 */
using UnityEngine;

[System.Serializable]
public class level48 : MonoBehaviour
{
	public int levelReached48;
	public  GameObject play;
	
	public GameObject on;
	
	public virtual void Start()
	{
		this.play.gameObject.active = false;
		on.gameObject.active = true;
	}
	
	// Update is called once per frame
	public virtual void Update()
	{
		// Values other than 48 and 0 leave both objects unchanged.
		if (levelReached48 == 48)
		{	
			this.play.gameObject.active = true;
			on.gameObject.active = false;
			
		}else if (levelReached48 == 0)
		{
			
			
			this.play.gameObject.active = false;
			on.gameObject.active = true;
			
		}
		
	}
	
	public virtual void Main()
	{
		
		// A missing key reads as 0, which keeps play hidden.
		levelReached48 = PlayerPrefs.GetInt("SavedLevel48");
	}
}
