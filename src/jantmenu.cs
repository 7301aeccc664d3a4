/*
 * Lets the player choose one of four options for eight cars and records the choice in the static
 * flags jant1s to jant4s, which jantstatic reads each frame. Start selects option 1, shows the
 * tekers panel and activates only the teker1 object of every car. In Update, a touch that begins
 * on jantcont toggles the panel. A touch that ends on one of the GUIText buttons jant1 to jant4
 * while the panel is active sets that flag alone, activates the matching teker object of every car
 * and turns its three siblings off.
 */
using UnityEngine;

public class jantmenu : MonoBehaviour {

	//statik
	public static bool jant1s;
	/// <summary>
	/// With jant1s above, exactly one of these flags is true once Start has run, because Start and
	/// every selection branch write all four; being static, they keep their values for other
	/// scripts such as jantstatic after this component is gone.
	/// </summary>
	public static bool jant2s;
	public static bool jant3s;
	public static bool jant4s;

 	/// <summary>
 	/// Resets the choice to option 1 every time this component starts, overwriting any selection
 	/// still held in the static flags.
 	/// </summary>
 	public void Start () {
		jant1s = true;
		jant2s = false;
		jant3s = false;
		jant4s = false;
	
		// The panel starts visible, so the jant buttons accept a selection at once.
		tekers.gameObject.active = true;
		
		// For each car, teker1 is switched on and teker2 to teker4 off, matching jant1s as the
		// selected flag; every field here is dereferenced without a null check, so all must be
		// assigned in the Inspector.
		teker1car1.gameObject.active = true;
		teker2car1.gameObject.active = false;
		teker3car1.gameObject.active = false;
		teker4car1.gameObject.active = false;
		
		
		teker1car2.gameObject.active = true;
		teker2car2.gameObject.active = false;
		teker3car2.gameObject.active = false;
		teker4car2.gameObject.active = false;
		
		
		teker1car3.gameObject.active = true;
		teker2car3.gameObject.active = false;
		teker3car3.gameObject.active = false;
		teker4car3.gameObject.active = false;
		
		
		teker1car4.gameObject.active = true;
		teker2car4.gameObject.active = false;
		teker3car4.gameObject.active = false;
		teker4car4.gameObject.active = false;
		
		
		teker1car5.gameObject.active = true;
		teker2car5.gameObject.active = false;
		teker3car5.gameObject.active = false;
		teker4car5.gameObject.active = false;
		
		
		teker1car6.gameObject.active = true;
		teker2car6.gameObject.active = false;
		teker3car6.gameObject.active = false;
		teker4car6.gameObject.active = false;
		
		teker1car7.gameObject.active = true;
		teker2car7.gameObject.active = false;
		teker3car7.gameObject.active = false;
		teker4car7.gameObject.active = false;
		
		teker1car8.gameObject.active = true;
		teker2car8.gameObject.active = false;
		teker3car8.gameObject.active = false;
		teker4car8.gameObject.active = false;
		

		
				
		
	
	}
	
	//teker, jant1
	//jant1 = gui nesnesi , ustun
	//teker1 =jant 1 olarak kalacak
	//teker2 =jant 2 olarak kalacak
	
	
	public GUITexture jantcont;
	/// <summary>
	/// Panel shown or hidden by touches on jantcont; the four jant buttons respond only while it is
	/// active.
	/// </summary>
	public GameObject tekers;
	
	/// <summary>
	/// Buttons for the four options, hit-tested against touch positions in Update; jant1 to jant4
	/// map to the flags jant1s to jant4s.
	/// </summary>
	public GUIText jant1;
	public GUIText jant2;
	public GUIText jant3;
	public GUIText jant4;
	
	//teker objeleri
	//Teker 1 kendisi, 2 jant1, 3-yuvarlak, 4 harf d
	
	
	//car 1	
	public GameObject teker1car1;
	/// <summary>
	/// With teker1car1 above, the four objects for car 1; after Start, and after any selection,
	/// exactly one of them is active, the one whose number matches the selected flag.
	/// </summary>
	public GameObject teker2car1;
	public GameObject teker3car1;
	public GameObject teker4car1;
	//car 2	
	public GameObject teker1car2;
	public GameObject teker2car2;
	public GameObject teker3car2;
	public GameObject teker4car2;
	//car 3	
	public GameObject teker1car3;
	public GameObject teker2car3;
	public GameObject teker3car3;
	public GameObject teker4car3;
	//car 4	
	public GameObject teker1car4;
	public GameObject teker2car4;
	public GameObject teker3car4;
	public GameObject teker4car4;
	//car 5	
	public GameObject teker1car5;
	public GameObject teker2car5;
	public GameObject teker3car5;
	public GameObject teker4car5;
	//car 6	
	public GameObject teker1car6;
	public GameObject teker2car6;
	public GameObject teker3car6;
	public GameObject teker4car6;
	//car 7
	public GameObject teker1car7;
	public GameObject teker2car7;
	public GameObject teker3car7;
	public GameObject teker4car7;
	//car 8
	public GameObject teker1car8;
	public GameObject teker2car8;
	public GameObject teker3car8;
	public GameObject teker4car8;
	
	

	/// <summary>
	/// Walks every current touch each frame; the panel toggle and the four selection checks are
	/// separate ifs, so each touch is tested against all of them in turn.
	/// </summary>
	public void Update () {
		
	
//if jantina tıklanırsa açılır
	foreach(Touch t in Input.touches) {
		// Only the Began phase toggles, so a finger held on jantcont flips the panel once rather
		// than every frame.
		if (t.phase == TouchPhase.Began && jantcont.HitTest(t.position)) { 
			// The else-if test is the plain complement of the first, so the pair simply inverts
			// the panel's active state.
			if (tekers.gameObject.active) {
				tekers.gameObject.active = false;	
			}  else if (tekers.gameObject.active == false) {	
				tekers.gameObject.active = true;
			}
		}
		
	// if jant1 e tıklanırsa jant 1 e çevirmek
	if (t.phase == TouchPhase.Ended && jant1.HitTest(t.position) && tekers.gameObject.active) {
		
		// This branch runs on the Ended phase, so the selection happens when the finger lifts over
		// jant1; a touch has one phase per frame, so it cannot toggle the panel and select in the
		// same frame.
		jant1s =true;
		jant2s = false;
		jant3s = false;
		jant4s = false;
		
		// Every car gets the same pattern as in Start, teker1 on and the other three off.
		teker1car1.gameObject.active = true;
		teker2car1.gameObject.active = false;
		teker3car1.gameObject.active = false;
		teker4car1.gameObject.active = false;
		
		
		teker1car2.gameObject.active = true;
		teker2car2.gameObject.active = false;
		teker3car2.gameObject.active = false;
		teker4car2.gameObject.active = false;
		
		
		teker1car3.gameObject.active = true;
		teker2car3.gameObject.active = false;
		teker3car3.gameObject.active = false;
		teker4car3.gameObject.active = false;
		
		
		teker1car4.gameObject.active = true;
		teker2car4.gameObject.active = false;
		teker3car4.gameObject.active = false;
		teker4car4.gameObject.active = false;
		
		
		teker1car5.gameObject.active = true;
		teker2car5.gameObject.active = false;
		teker3car5.gameObject.active = false;
		teker4car5.gameObject.active = false;
		
		
		teker1car6.gameObject.active = true;
		teker2car6.gameObject.active = false;
		teker3car6.gameObject.active = false;
		teker4car6.gameObject.active = false;
		
		teker1car7.gameObject.active = true;
		teker2car7.gameObject.active = false;
		teker3car7.gameObject.active = false;
		teker4car7.gameObject.active = false;
		
		teker1car8.gameObject.active = true;
		teker2car8.gameObject.active = false;
		teker3car8.gameObject.active = false;
		teker4car8.gameObject.active = false;
	
		}

		// if jant2 e tıklanırsa jant 2 ye çevirmek
		if (t.phase == TouchPhase.Ended && jant2.HitTest(t.position) && tekers.gameObject.active ) {
			
		// Selecting option 2 clears jant1s and the others, keeping exactly one flag true for
		// jantstatic.
		jant2s =true;
		jant1s = false;
		jant3s = false;
		jant4s = false;
				
		// teker2 becomes the only active one of car 1's four objects; the seven blocks below
		// repeat this for cars 2 to 8.
		teker1car1.gameObject.active = false;
		teker2car1.gameObject.active = true;
		teker3car1.gameObject.active = false;
		teker4car1.gameObject.active = false;
		
		
		teker1car2.gameObject.active = false;
		teker2car2.gameObject.active = true;
		teker3car2.gameObject.active = false;
		teker4car2.gameObject.active = false;
		
		
		teker1car3.gameObject.active = false;
		teker2car3.gameObject.active = true;
		teker3car3.gameObject.active = false;
		teker4car3.gameObject.active = false;
		
		
		teker1car4.gameObject.active = false;
		teker2car4.gameObject.active = true;
		teker3car4.gameObject.active = false;
		teker4car4.gameObject.active = false;
		
		
		teker1car5.gameObject.active = false;
		teker2car5.gameObject.active = true;
		teker3car5.gameObject.active = false;
		teker4car5.gameObject.active = false;
		
		
		teker1car6.gameObject.active = false;
		teker2car6.gameObject.active = true;
		teker3car6.gameObject.active = false;
		teker4car6.gameObject.active = false;
		
		teker1car7.gameObject.active = false;
		teker2car7.gameObject.active = true;
		teker3car7.gameObject.active = false;
		teker4car7.gameObject.active = false;
		
		teker1car8.gameObject.active = false;
		teker2car8.gameObject.active = true;
		teker3car8.gameObject.active = false;
		teker4car8.gameObject.active = false;
		
					
	
		}
		
		// if jant3 e tıklanırsa jant 3 e çevirmek
		if (t.phase == TouchPhase.Ended && jant3.HitTest(t.position) && tekers.gameObject.active ) {
		// Option 3 follows the same one-hot pattern for the flags and the objects, with teker3
		// active in every car.
		jant3s =true;
		jant2s = false;
		jant1s = false;
		jant4s = false;
		
		teker1car1.gameObject.active = false;
		teker2car1.gameObject.active = false;
		teker3car1.gameObject.active = true;
		teker4car1.gameObject.active = false;
		
		
		teker1car2.gameObject.active = false;
		teker2car2.gameObject.active = false;
		teker3car2.gameObject.active = true;
		teker4car2.gameObject.active = false;
		
		
		teker1car3.gameObject.active = false;
		teker2car3.gameObject.active = false;
		teker3car3.gameObject.active = true;
		teker4car3.gameObject.active = false;
		
		
		teker1car4.gameObject.active = false;
		teker2car4.gameObject.active = false;
		teker3car4.gameObject.active = true;
		teker4car4.gameObject.active = false;
		
		
		teker1car5.gameObject.active = false;
		teker2car5.gameObject.active = false;
		teker3car5.gameObject.active = true;
		teker4car5.gameObject.active = false;
		
		
		teker1car6.gameObject.active = false;
		teker2car6.gameObject.active = false;
		teker3car6.gameObject.active = true;
		teker4car6.gameObject.active = false;
		
		teker1car7.gameObject.active = false;
		teker2car7.gameObject.active = false;
		teker3car7.gameObject.active = true;
		teker4car7.gameObject.active = false;
		
		teker1car8.gameObject.active = false;
		teker2car8.gameObject.active = false;
		teker3car8.gameObject.active = true;
		teker4car8.gameObject.active = false;
		
		
	
		}
		
		// if jant4 e tıklanırsa jant 4 e çevirmek
		if (t.phase == TouchPhase.Ended && jant4.HitTest(t.position) && tekers.gameObject.active) {
			// Option 4 mirrors the other branches; if several button rectangles contain the lifted
			// finger, every matching branch runs in order and this last one decides the result.
			jant4s =true;
			jant2s = false;
			jant3s = false;
			jant1s = false;
			
			
		teker1car1.gameObject.active = false;
		teker2car1.gameObject.active = false;
		teker3car1.gameObject.active = false;
		teker4car1.gameObject.active = true;
		
		
		teker1car2.gameObject.active = false;
		teker2car2.gameObject.active = false;
		teker3car2.gameObject.active = false;
		teker4car2.gameObject.active = true;
		
		
		teker1car3.gameObject.active = false;
		teker2car3.gameObject.active = false;
		teker3car3.gameObject.active = false;
		teker4car3.gameObject.active = true;
		
		
		teker1car4.gameObject.active = false;
		teker2car4.gameObject.active = false;
		teker3car4.gameObject.active = false;
		teker4car4.gameObject.active = true;
		
		
		teker1car5.gameObject.active = false;
		teker2car5.gameObject.active = false;
		teker3car5.gameObject.active = false;
		teker4car5.gameObject.active = true;
		
		
		teker1car6.gameObject.active = false;
		teker2car6.gameObject.active = false;
		teker3car6.gameObject.active = false;
		teker4car6.gameObject.active = true;
		
		teker1car7.gameObject.active = false;
		teker2car7.gameObject.active = false;
		teker3car7.gameObject.active = false;
		teker4car7.gameObject.active = true;
		
		// Car 8 closes the list; any added car must be handled here, in the other three branches
		// and in Start.
		teker1car8.gameObject.active = false;
		teker2car8.gameObject.active = false;
		teker3car8.gameObject.active = false;
		teker4car8.gameObject.active = true;
		
				
		
	
		}
	}
	}
}
