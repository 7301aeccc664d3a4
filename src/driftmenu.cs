using UnityEngine;

[System.Serializable]
public class driftmenu : MonoBehaviour
{
	public  GUIText drift;
	


	// Use this for initialization
	public virtual void Start()
	{
		
	}
	
	// Update is called once per frame
	public virtual void Update()
	{

		foreach (Touch parmak in Input.touches)
		{
			
			// Acts when the finger lifts, so a touch that slides onto the text can still load the
			// scene.
			if (parmak.phase == TouchPhase.Ended)
			{
				if (drift.HitTest(parmak.position)) 
				{
					
					
					Application.LoadLevel("Sahindrift");
				}
				
				
			}
		}
	}
	

}
