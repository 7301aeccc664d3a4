/*
 * Cycles four objects each time the kamera GUI texture is pressed: arka, then on, then top, then
 * ust, then back to arka. Start leaves only arka active, and each press hides the current object
 * and shows the next.
 */
using UnityEngine;

[System.Serializable]
public class kameracontrol : MonoBehaviour
{

	public  GameObject on;

	public  GameObject arka;
	
	public  GUITexture kamera;
	
	public GameObject top;
	
	public GameObject ust;

	// Use this for initialization
	public virtual void Awake()
	{
// Awake looks the texture up by object name, replacing any value set in the Inspector.
kamera = GameObject.Find("kamera").guiTexture;
	}

	public virtual void Start()
	{
on.gameObject.active = false;
		arka.gameObject.active = true;
		
	top.gameObject.active = false;
		ust.gameObject.active = false;
	}

	// Update is called once per frame
	public virtual void Update()
	{
		// Reacts on TouchPhase.Began, so a held finger advances the cycle only once. Two fingers
		// pressing in the same frame advance it twice.
		foreach (Touch parmak in Input.touches)
		{
			if (parmak.phase == TouchPhase.Began)
			{
				if(kamera.HitTest(parmak.position))
				{
					// Checks run in cycle order and only the first active object is acted on; if
					// none of the four is active, a press does nothing.
					if(arka.gameObject.active == true){
arka.gameObject.active = false;	
						on.gameObject.active = true;	
						
						
 				top.gameObject.active = false;
		ust.gameObject.active = false;	
						
					}
					
					
					else if(on.gameObject.active == true){
on.gameObject.active = false;
		arka.gameObject.active =false;
						
						
		top.gameObject.active = true;
		ust.gameObject.active = false;		
						
					}
					
					
					else if(top.gameObject.active == true){
			on.gameObject.active = false;	
			arka.gameObject.active = false;
						
			top.gameObject.active = false;
		ust.gameObject.active = true;		
						
					}
					
					else if(ust.gameObject.active == true){
			on.gameObject.active = false;		
						arka.gameObject.active = true;
						
			top.gameObject.active = false;
		ust.gameObject.active = false;		
						
					}
					
					
					
					
				}
			}
		}
	}
}
