/*
 * Each frame, switches on the four objects a to d of the selected option for each of eight cars,
 * reading the static flags that jantmenu sets. Each flag guards its own block of 32 assignments,
 * and jantmenu leaves only one flag true, so only one block runs per frame. The code only ever
 * sets objects active and never turns off the objects of options that are not selected, so their
 * visibility depends on their state in the scene or on other code. If jantmenu's Start has not
 * run, every flag keeps its default false and nothing is changed.
 */
using UnityEngine;

public class jantstatic : MonoBehaviour {

	// Use this for initialization
	public void Start () {
	
	}
	
	// Update is called once per frame
	public void Update () {
		// The option 1 branch runs every frame while jant1s is true, so any of these objects
		// turned off elsewhere is switched back on by the next Update.
		if (jantmenu.jant1s) {
				
	
		//jant 1 ise
		//car1
		car1teker1a.gameObject.active=true;
		// A car's a to d objects within one option are always set together, so after this block
		// all four are active.
		car1teker1b.gameObject.active=true;
		car1teker1c.gameObject.active=true;
		car1teker1d.gameObject.active=true;
	
		//car2
		car2teker1a.gameObject.active=true;
		car2teker1b.gameObject.active=true;
		car2teker1c.gameObject.active=true;
		car2teker1d.gameObject.active=true;
		
		//car3
		car3teker1a.gameObject.active=true;
		car3teker1b.gameObject.active=true;
		car3teker1c.gameObject.active=true;
		car3teker1d.gameObject.active=true;

		
		//car4
		car4teker1a.gameObject.active=true;
		car4teker1b.gameObject.active=true;
		car4teker1c.gameObject.active=true;
		car4teker1d.gameObject.active=true;
	
		//car5
		car5teker1a.gameObject.active=true;
		// Car 5's group; the cars do not depend on each other, so the order of these groups
		// matters only if an exception stops the method partway.
		car5teker1b.gameObject.active=true;
		car5teker1c.gameObject.active=true;
		car5teker1d.gameObject.active=true;		
		
				//car6
		car6teker1a.gameObject.active=true;
		car6teker1b.gameObject.active=true;
		car6teker1c.gameObject.active=true;
		car6teker1d.gameObject.active=true;
		
				//car7
		car7teker1a.gameObject.active=true;
		car7teker1b.gameObject.active=true;
		car7teker1c.gameObject.active=true;
		car7teker1d.gameObject.active=true;
		
				//car8
		car8teker1a.gameObject.active=true;
		car8teker1b.gameObject.active=true;
		car8teker1c.gameObject.active=true;
		car8teker1d.gameObject.active=true;
		}
		
			// This check is an independent if, not an else, so with both jant1s and jant2s true
			// both blocks would run in the same frame.
			if (jantmenu.jant2s) {
		
		// jant2ise 
		//car1
		
		car1teker2a.gameObject.active=true;
		// Option 2 objects use the teker2 part of their field names; the trailing letters a to d
		// follow the same pattern in every option.
		car1teker2b.gameObject.active=true;
		car1teker2c.gameObject.active=true;
		car1teker2d.gameObject.active=true;
	
		//car2
		car2teker2a.gameObject.active=true;
		car2teker2b.gameObject.active=true;
		car2teker2c.gameObject.active=true;
		car2teker2d.gameObject.active=true;
		
		//car3
		car3teker2a.gameObject.active=true;
		car3teker2b.gameObject.active=true;
		car3teker2c.gameObject.active=true;
		car3teker2d.gameObject.active=true;
		
		//car4
		car4teker2a.gameObject.active=true;
		car4teker2b.gameObject.active=true;
		car4teker2c.gameObject.active=true;
		car4teker2d.gameObject.active=true;
	
		//car5
		car5teker2a.gameObject.active=true;
		car5teker2b.gameObject.active=true;
		car5teker2c.gameObject.active=true;
		car5teker2d.gameObject.active=true;		
		
				//car6
		car6teker2a.gameObject.active=true;
		car6teker2b.gameObject.active=true;
		car6teker2c.gameObject.active=true;
		car6teker2d.gameObject.active=true;
		
				//car7
		car7teker2a.gameObject.active=true;
		car7teker2b.gameObject.active=true;
		car7teker2c.gameObject.active=true;
		car7teker2d.gameObject.active=true;
		
				//car8
		car8teker2a.gameObject.active=true;
		// The jant2s block ends with car 8, as the other blocks do, leaving all 32 objects of the
		// option active.
		car8teker2b.gameObject.active=true;
		car8teker2c.gameObject.active=true;
		car8teker2d.gameObject.active=true;
		
			}
		
		//if jant 3 ise
		if (jantmenu.jant3s) {
				
	
		//car1
		car1teker3a.gameObject.active=true;
		// Like every block, this one sets active on fields without a null check, so any unassigned
		// one among the 64 stops Update at that line for the frame.
		car1teker3b.gameObject.active=true;
		car1teker3c.gameObject.active=true;
		car1teker3d.gameObject.active=true;
	
		//car2
		car2teker3a.gameObject.active=true;
		car2teker3b.gameObject.active=true;
		car2teker3c.gameObject.active=true;
		car2teker3d.gameObject.active=true;
		
		//car3
		car3teker3a.gameObject.active=true;
		car3teker3b.gameObject.active=true;
		car3teker3c.gameObject.active=true;
		car3teker3d.gameObject.active=true;

		
		//car4
		car4teker3a.gameObject.active=true;
		car4teker3b.gameObject.active=true;
		car4teker3c.gameObject.active=true;
		car4teker3d.gameObject.active=true;
	
		//car5
		car5teker3a.gameObject.active=true;
		car5teker3b.gameObject.active=true;
		car5teker3c.gameObject.active=true;
		car5teker3d.gameObject.active=true;		
		
				//car6
		car6teker3a.gameObject.active=true;
		car6teker3b.gameObject.active=true;
		car6teker3c.gameObject.active=true;
		car6teker3d.gameObject.active=true;
		
				//car7
		car7teker3a.gameObject.active=true;
		car7teker3b.gameObject.active=true;
		car7teker3c.gameObject.active=true;
		car7teker3d.gameObject.active=true;
		
				//car8
		car8teker3a.gameObject.active=true;
		car8teker3b.gameObject.active=true;
		car8teker3c.gameObject.active=true;
		car8teker3d.gameObject.active=true;
		}
		
		//if jant 4 ise
		if (jantmenu.jant4s) {
				
	
		//car1
		car1teker4a.gameObject.active=true;
		car1teker4b.gameObject.active=true;
		car1teker4c.gameObject.active=true;
		car1teker4d.gameObject.active=true;
	
		//car2
		car2teker4a.gameObject.active=true;
		car2teker4b.gameObject.active=true;
		car2teker4c.gameObject.active=true;
		car2teker4d.gameObject.active=true;
		
		//car3
		car3teker4a.gameObject.active=true;
		car3teker4b.gameObject.active=true;
		car3teker4c.gameObject.active=true;
		car3teker4d.gameObject.active=true;

		
		//car4
		car4teker4a.gameObject.active=true;
		car4teker4b.gameObject.active=true;
		car4teker4c.gameObject.active=true;
		car4teker4d.gameObject.active=true;
	
		//car5
		car5teker4a.gameObject.active=true;
		car5teker4b.gameObject.active=true;
		car5teker4c.gameObject.active=true;
		car5teker4d.gameObject.active=true;		
		
				//car6
		car6teker4a.gameObject.active=true;
		car6teker4b.gameObject.active=true;
		car6teker4c.gameObject.active=true;
		car6teker4d.gameObject.active=true;
		
				//car7
		car7teker4a.gameObject.active=true;
		car7teker4b.gameObject.active=true;
		car7teker4c.gameObject.active=true;
		car7teker4d.gameObject.active=true;
		
				//car8
		car8teker4a.gameObject.active=true;
		// Car 8's objects for option 4 end the method; adding a car means four new fields per
		// option and four new lines in each of the four blocks.
		car8teker4b.gameObject.active=true;
		car8teker4c.gameObject.active=true;
		car8teker4d.gameObject.active=true;
		}
	}
	
		//jant
		
		//car 1	
	public GameObject car1teker1a;
	/// <summary>
	/// With car1teker1a above, the four option 1 objects of car 1, set active in the jant1s block.
	/// </summary>
	public GameObject car1teker1b;
	public GameObject car1teker1c;
	public GameObject car1teker1d;
	
	/// <summary>
	/// Car 1's option 2 objects, used only by the jant2s block.
	/// </summary>
	public GameObject car1teker2a;
	public GameObject car1teker2b;
	public GameObject car1teker2c;
	public GameObject car1teker2d;
	
	/// <summary>
	/// Car 1's option 3 objects, used only by the jant3s block.
	/// </summary>
	public GameObject car1teker3a;
	public GameObject car1teker3b;
	public GameObject car1teker3c;
	public GameObject car1teker3d;
	
	/// <summary>
	/// Car 1's option 4 objects, used only by the jant4s block.
	/// </summary>
	public GameObject car1teker4a;
	public GameObject car1teker4b;
	public GameObject car1teker4c;
	public GameObject car1teker4d;
	
	//car2
	public GameObject car2teker1a;
	/// <summary>
	/// Car 2's sixteen objects follow the same layout: four groups of a to d, one group per option.
	/// </summary>
	public GameObject car2teker1b;
	public GameObject car2teker1c;
	public GameObject car2teker1d;
	
	public GameObject car2teker2a;
	public GameObject car2teker2b;
	public GameObject car2teker2c;
	public GameObject car2teker2d;
	
	public GameObject car2teker3a;
	public GameObject car2teker3b;
	public GameObject car2teker3c;
	public GameObject car2teker3d;
	
	public GameObject car2teker4a;
	public GameObject car2teker4b;
	public GameObject car2teker4c;
	public GameObject car2teker4d;
	
	//car3
	public GameObject car3teker1a;
	/// <summary>
	/// Car 3 uses the same four-by-four layout.
	/// </summary>
	public GameObject car3teker1b;
	public GameObject car3teker1c;
	public GameObject car3teker1d;
	
	public GameObject car3teker2a;
	public GameObject car3teker2b;
	public GameObject car3teker2c;
	public GameObject car3teker2d;
	
	public GameObject car3teker3a;
	public GameObject car3teker3b;
	public GameObject car3teker3c;
	public GameObject car3teker3d;
	
	public GameObject car3teker4a;
	public GameObject car3teker4b;
	public GameObject car3teker4c;
	public GameObject car3teker4d;
	//car4
	public GameObject car4teker1a;
	public GameObject car4teker1b;
	public GameObject car4teker1c;
	public GameObject car4teker1d;
	
	public GameObject car4teker2a;
	public GameObject car4teker2b;
	public GameObject car4teker2c;
	public GameObject car4teker2d;
	
	public GameObject car4teker3a;
	public GameObject car4teker3b;
	public GameObject car4teker3c;
	public GameObject car4teker3d;
	
	public GameObject car4teker4a;
	public GameObject car4teker4b;
	public GameObject car4teker4c;
	public GameObject car4teker4d;
	
	//car5
	public GameObject car5teker1a;
	public GameObject car5teker1b;
	public GameObject car5teker1c;
	public GameObject car5teker1d;
	
	public GameObject car5teker2a;
	public GameObject car5teker2b;
	public GameObject car5teker2c;
	public GameObject car5teker2d;
	
	public GameObject car5teker3a;
	public GameObject car5teker3b;
	public GameObject car5teker3c;
	public GameObject car5teker3d;
	
	public GameObject car5teker4a;
	public GameObject car5teker4b;
	public GameObject car5teker4c;
	public GameObject car5teker4d;
	
	
	//car6
	public GameObject car6teker1a;
	/// <summary>
	/// Cars 6 to 8 complete the 64 fields; every one must be assigned in the Inspector for the
	/// blocks in Update to run to their end.
	/// </summary>
	public GameObject car6teker1b;
	public GameObject car6teker1c;
	public GameObject car6teker1d;
	
	public GameObject car6teker2a;
	public GameObject car6teker2b;
	public GameObject car6teker2c;
	public GameObject car6teker2d;
	
	public GameObject car6teker3a;
	public GameObject car6teker3b;
	public GameObject car6teker3c;
	public GameObject car6teker3d;
	
	public GameObject car6teker4a;
	public GameObject car6teker4b;
	public GameObject car6teker4c;
	public GameObject car6teker4d;
	//car7
	
	public GameObject car7teker1a;
	public GameObject car7teker1b;
	public GameObject car7teker1c;
	public GameObject car7teker1d;
	
	public GameObject car7teker2a;
	public GameObject car7teker2b;
	public GameObject car7teker2c;
	public GameObject car7teker2d;
	
	public GameObject car7teker3a;
	public GameObject car7teker3b;
	public GameObject car7teker3c;
	public GameObject car7teker3d;
	
	public GameObject car7teker4a;
	public GameObject car7teker4b;
	public GameObject car7teker4c;
	public GameObject car7teker4d;
	
	
	//car8
	public GameObject car8teker1a;
	public GameObject car8teker1b;
	public GameObject car8teker1c;
	public GameObject car8teker1d;
	
	public GameObject car8teker2a;
	public GameObject car8teker2b;
	public GameObject car8teker2c;
	public GameObject car8teker2d;
	
	public GameObject car8teker3a;
	public GameObject car8teker3b;
	public GameObject car8teker3c;
	public GameObject car8teker3d;
	
	public GameObject car8teker4a;
	/// <summary>
	/// Part of the final group, read only by the last lines of the jant4s block.
	/// </summary>
	public GameObject car8teker4b;
	public GameObject car8teker4c;
	public GameObject car8teker4d;
		
}
