/*
 * Drives a 24-level select menu. Each frame it shows an unlocked or a locked picture for each
 * level and turns the matching clickable object on or off, based on 24 progress integers. On a
 * left click it raycasts from the main camera and loads the scene whose number matches the clicked
 * object's name. Main fills the progress integers from PlayerPrefs and Update reads them every
 * frame, so any change to them shows up on the next frame. Levels 1 and 2 have no locked path, and
 * level N+1 is governed by levelReachedN. A shared loading picture is hidden in Start and shown
 * when a level is picked.
 */
using UnityEngine;

[System.Serializable]
public class levelkontrol : MonoBehaviour {
	/// <summary>
	/// Each level has an Unlocked and a Locked GUITexture. Whenever Update touches a pair it
	/// enables exactly one of the two, and it leaves both as they are when the progress value
	/// matches neither of its branches.
	/// </summary>
	public GUITexture level1Unlocked;
	public GUITexture level1Locked;	
	public GUITexture level2Unlocked;
	public GUITexture level2Locked;	
	public GUITexture level3Unlocked;
	public GUITexture level3Locked;	
	public GUITexture level4Unlocked;
	public GUITexture level4Locked;		
	public GUITexture level5Unlocked;
	public GUITexture level5Locked;	
	public GUITexture level6Unlocked;
	public GUITexture level6Locked;
	public GUITexture level7Unlocked;
	public GUITexture level7Locked;
	public GUITexture level8Unlocked;
	public GUITexture level8Locked;
	public GUITexture level9Unlocked;
	public GUITexture level9Locked;
	public GUITexture level10Unlocked;
	public GUITexture level10Locked;
	public GUITexture level11Unlocked;
	public GUITexture level11Locked;
	public GUITexture level12Unlocked;
	public GUITexture level12Locked;		
	public GUITexture level13Locked;
	public GUITexture level13Unlocked;
	public GUITexture level14Locked;
	public GUITexture level14Unlocked;	
	public GUITexture level15Locked;
	public GUITexture level15Unlocked;	
	public GUITexture level16Locked;
	public GUITexture level16Unlocked;	
	public GUITexture level17Locked;
	public GUITexture level17Unlocked;
	public GUITexture level18Unlocked;
	public GUITexture level18Locked;
	public GUITexture level19Unlocked;
	public GUITexture level19Locked;
	public GUITexture level20Unlocked;
	public GUITexture level20Locked;
	public GUITexture level21Unlocked;
	public GUITexture level21Locked;
	public GUITexture level22Unlocked;
	public GUITexture level22Locked;
	public GUITexture level23Unlocked;
	public GUITexture level23Locked;
	public GUITexture level24Unlocked;
	public GUITexture level24Locked;
	
	
	/// <summary>
	/// Each object is switched with SetActive alongside that level's textures. An inactive
	/// GameObject's collider takes no part in physics queries, so a locked level cannot be hit by
	/// the click raycast, provided the deactivated object is the one carrying the name the raycast
	/// compares against.
	/// </summary>
	public GameObject level1Collider;
	public GameObject level2Collider;
	public GameObject level3Collider;
	public GameObject level4Collider;
	public GameObject level5Collider;
	public GameObject level6Collider;
	public GameObject level7Collider;
	public GameObject level8Collider;
	public GameObject level9Collider;
	public GameObject level10Collider;
	public GameObject level11Collider;
	public GameObject level12Collider;
	public GameObject level13Collider;
	public GameObject level14Collider;
	public GameObject level15Collider;
	public GameObject level16Collider;
	public GameObject level17Collider;
	public GameObject level18Collider;
	public GameObject level19Collider;
	public GameObject level20Collider;
	public GameObject level21Collider;
	public GameObject level22Collider;
	public GameObject level23Collider;
	public GameObject level24Collider;
	
	/// <summary>
	/// One progress value per level. In Update, levelReachedN equal to N unlocks level N+1, 0 locks
	/// it, and any other value leaves it untouched. levelReached1 starts at 1 and the rest at 0
	/// until Main overwrites them all from PlayerPrefs.
	/// </summary>
	public int levelReached1 = 1;	
	public int levelReached2;
	public int levelReached3;
	public int levelReached4;
	public int levelReached5;
	public int levelReached6;
	public int levelReached7;
	public int levelReached8;
	public int levelReached9;
	public int levelReached10;
	public int levelReached11;
	public int levelReached12;
	public int levelReached13;
	public int levelReached14;
	public int levelReached15;
	public int levelReached16;
	public int levelReached17;
	public int levelReached18;
	public int levelReached19;
	public int levelReached20;
	public int levelReached21;
	public int levelReached22;
	public int levelReached23;
	public int levelReached24;
	
	/// <summary>
	/// Loading indicator shared by all levels, enabled whenever a click selects one.
	/// </summary>
	public GUITexture loading;
	/// <summary>
	/// Runs once before the first Update, so the indicator is hidden before any click can enable
	/// it.
	/// </summary>
	public virtual void Start (){
		loading.enabled=false;
	}
	
	/// <summary>
	/// Runs every frame: it first syncs every level's pictures and object to the progress fields,
	/// then handles a click. Because the state is reapplied each frame, edits to the fields from
	/// elsewhere take effect without any extra call.
	/// </summary>
	public virtual void Update (){
		//Lock and unlock the levels column inside the menu!
		if (levelReached1 == 1){
			level1Unlocked.enabled=true;
			level1Locked.enabled=false;
			// SetActive switches the whole GameObject, so any children under it are switched as
			// well.
			level1Collider.SetActive(true);
			level2Unlocked.enabled=true;
			level2Locked.enabled=false;
			level2Collider.SetActive(true);
		} else if (levelReached1 == 0){
			level1Unlocked.enabled=true;
			level1Locked.enabled=false;
			level1Collider.SetActive(true);
			level2Unlocked.enabled=true;
			level2Locked.enabled=false;
			level2Collider.SetActive(true);
			
		}
		// From here on each block ties level N+1 to levelReachedN. For example, levelReached2 == 2
		// opens level 3 and levelReached2 == 0 locks it. levelReached2 == 5 matches neither, so
		// level 3 keeps whatever state the scene setup or an earlier frame left.
		if (levelReached2 == 2){
			level3Unlocked.enabled=true;
			level3Locked.enabled=false;
			level3Collider.SetActive(true);
		} else if (levelReached2 == 0) {
			// Locking mirrors unlocking: the locked picture goes on, the unlocked one off, and the
			// clickable object is deactivated so it cannot be picked.
			level3Unlocked.enabled=false;
			level3Locked.enabled=true;
			level3Collider.SetActive(false);
		}
		// Same pattern with the index shifted by one: a progress value of 3 opens level 4.
		if (levelReached3 == 3){
			level4Unlocked.enabled=true;
			level4Locked.enabled=false;
			level4Collider.SetActive(true);
		} else if (levelReached3 == 0) {
			level4Unlocked.enabled=false;
			level4Locked.enabled=true;
			level4Collider.SetActive(false);
		}
		if (levelReached4 == 4 ){
			level5Unlocked.enabled=true;
			level5Locked.enabled=false;
			level5Collider.SetActive(true);
		} else if (levelReached4 == 0) {
			level5Unlocked.enabled=false;
			level5Locked.enabled=true;
			level5Collider.SetActive(false);
		}	
		if (levelReached5 == 5 ){
			level6Unlocked.enabled=true;
			level6Locked.enabled=false;
			level6Collider.SetActive(true);
		} else if (levelReached5 == 0) {
			level6Unlocked.enabled=false;
			level6Locked.enabled=true;
			level6Collider.SetActive(false);
		}
		if (levelReached6 == 6){
			level7Unlocked.enabled=true;
			level7Locked.enabled=false;
			level7Collider.SetActive(true);
		} else if (levelReached6 == 0) {
			level7Unlocked.enabled=false;
			level7Locked.enabled=true;
			level7Collider.SetActive(false);
		}
		if (levelReached7 == 7 ){
			level8Unlocked.enabled=true;
			level8Locked.enabled=false;
			level8Collider.SetActive(true);
		} else if (levelReached7 == 0) {
			level8Unlocked.enabled=false;
			level8Locked.enabled=true;
			level8Collider.SetActive(false);
		}
		if (levelReached8 == 8){
			level9Unlocked.enabled=true;
			level9Locked.enabled=false;
			level9Collider.SetActive(true);
		} else if (levelReached8 == 0) {
			level9Unlocked.enabled=false;
			level9Locked.enabled=true;
			level9Collider.SetActive(false);
		}
		if (levelReached9 == 9){
			level10Unlocked.enabled=true;
			level10Locked.enabled=false;
			level10Collider.SetActive(true);
		} else if (levelReached9 == 0) {
			level10Unlocked.enabled=false;
			level10Locked.enabled=true;
			level10Collider.SetActive(false);
		}
		if (levelReached10 == 10){
			level11Unlocked.enabled=true;
			level11Locked.enabled=false;
			level11Collider.SetActive(true);
		} else if (levelReached10 == 0) {
			level11Unlocked.enabled=false;
			level11Locked.enabled=true;
			level11Collider.SetActive(false);
		}	
		if (levelReached11 == 11 ){
			level12Unlocked.enabled=true;
			level12Locked.enabled=false;
			level12Collider.SetActive(true);
		} else if (levelReached11 == 0) {
			level12Unlocked.enabled=false;
			level12Locked.enabled=true;
			level12Collider.SetActive(false);
		}	
		if (levelReached12 == 12 ){
			level13Unlocked.enabled=true;
			level13Locked.enabled=false;
			level13Collider.SetActive(true);
		} else if (levelReached12 == 0) {
			level13Unlocked.enabled=false;
			level13Locked.enabled=true;
			level13Collider.SetActive(false);
		}	
		if (levelReached13 == 13 ){
			level14Unlocked.enabled=true;
			level14Locked.enabled=false;
			level14Collider.SetActive(true);
		} else if (levelReached13 == 0) {
			level14Unlocked.enabled=false;
			level14Locked.enabled=true;
			level14Collider.SetActive(false);
		}	
		if (levelReached14 == 14 ){
			level15Unlocked.enabled=true;
			level15Locked.enabled=false;
			level15Collider.SetActive(true);
		} else if (levelReached14 == 0) {
			level15Unlocked.enabled=false;
			level15Locked.enabled=true;
			level15Collider.SetActive(false);
		}	
		if (levelReached15 == 15){
			level16Unlocked.enabled=true;
			level16Locked.enabled=false;
			level16Collider.SetActive(true);
		} else if (levelReached15 == 0) {
			level16Unlocked.enabled=false;
			level16Locked.enabled=true;
			level16Collider.SetActive(false);
		}	
		if (levelReached16 == 16 ){
			level17Unlocked.enabled=true;
			level17Locked.enabled=false;
			level17Collider.SetActive(true);
		} else if (levelReached16 == 0) {
			level17Unlocked.enabled=false;
			level17Locked.enabled=true;
			level17Collider.SetActive(false);
		}	
		if (levelReached17 == 17){
			level18Unlocked.enabled=true;
			level18Locked.enabled=false;
			level18Collider.SetActive(true);
		} else if (levelReached17 == 0) {
			level18Unlocked.enabled=false;
			level18Locked.enabled=true;
			level18Collider.SetActive(false);
		}	
		if (levelReached18 == 18 ){
			level19Unlocked.enabled=true;
			level19Locked.enabled=false;
			level19Collider.SetActive(true);
		} else if (levelReached18 == 0) {
			level19Unlocked.enabled=false;
			level19Locked.enabled=true;
			level19Collider.SetActive(false);
		}
		if (levelReached19 == 19 ){
			level20Unlocked.enabled=true;
			level20Locked.enabled=false;
			level20Collider.SetActive(true);
		} else if (levelReached19 == 0) {
			level20Unlocked.enabled=false;
			level20Locked.enabled=true;
			level20Collider.SetActive(false);
		}
		if (levelReached20 == 20 ){
			level21Unlocked.enabled=true;
			level21Locked.enabled=false;
			level21Collider.SetActive(true);
		} else if (levelReached20 == 0) {
			level21Unlocked.enabled=false;
			level21Locked.enabled=true;
			level21Collider.SetActive(false);
		}	
		
		if (levelReached21 == 21){
			level22Unlocked.enabled=true;
			level22Locked.enabled=false;
			level22Collider.SetActive(true);
		} else if (levelReached21 == 0) {
			level22Unlocked.enabled=false;
			level22Locked.enabled=true;
			level22Collider.SetActive(false);
		}	
		if (levelReached22 == 22 ){
			level23Unlocked.enabled=true;
			level23Locked.enabled=false;
			level23Collider.SetActive(true);
		} else if (levelReached22 == 0) {
			level23Unlocked.enabled=false;
			level23Locked.enabled=true;
			level23Collider.SetActive(false);
		}	
		// levelReached23 controls level 24, the last level with pictures and an object.
		if (levelReached23 == 23 ){
			level24Unlocked.enabled=true;
			level24Locked.enabled=false;
			level24Collider.SetActive(true);
		} else if (levelReached23 == 0) {
			level24Unlocked.enabled=false;
			level24Locked.enabled=true;
			level24Collider.SetActive(false);
		}		
		
		
		//select level colliders
		if(Input.GetMouseButtonDown(0))
		{		
		// The ray starts at the main camera (the one tagged MainCamera) and passes through the
		// cursor's screen position, so the scene needs such a camera for clicks to work.
		Ray ray= Camera.main.ScreenPointToRay(Input.mousePosition);
		RaycastHit hit= new RaycastHit();
			// Only colliders within 20 world units along the ray count, and hit receives the
			// nearest one. A click on empty space or on something farther away does nothing.
			if(Physics.Raycast(ray, out hit, 20))
			{
				// Selection goes by the hit object's name, not by the collider fields above, so
				// renaming an object in the scene cuts its link to the level. Each name maps to
				// the scene "levelN" with the same number. At most one test can match, because a
				// hit has only one name.
				if(hit.collider.name == "Level1Collider"){
					// Application.LoadLevel finds a scene by name only if it is in the build
					// settings. The loading picture is enabled after the call.
					Application.LoadLevel("level1");
					loading.enabled=true;
				}
				if(hit.collider.name == "Level2Collider"){
					Application.LoadLevel("level2");
					loading.enabled=true;
				}
				if(hit.collider.name == "Level3Collider"){
					Application.LoadLevel("level3");
					loading.enabled=true;
				}
				if(hit.collider.name == "Level4Collider"){
					Application.LoadLevel("level4");
					loading.enabled=true;
				}
				if(hit.collider.name == "Level5Collider"){
					Application.LoadLevel("level5");
					loading.enabled=true;
				}
				if(hit.collider.name == "Level6Collider"){
					Application.LoadLevel("level6");
					loading.enabled=true;
				}
				if(hit.collider.name == "Level7Collider"){
					Application.LoadLevel("level7");
					loading.enabled=true;
				}
				if(hit.collider.name == "Level8Collider"){
					Application.LoadLevel("level8");
					loading.enabled=true;
				}
				if(hit.collider.name == "Level9Collider"){
					Application.LoadLevel("level9");
					loading.enabled=true;
				}
				if(hit.collider.name == "Level10Collider"){
					Application.LoadLevel("level10");
					loading.enabled=true;
				}
				if(hit.collider.name == "Level11Collider"){
					Application.LoadLevel("level11");
					loading.enabled=true;
				}
				if(hit.collider.name == "Level12Collider"){
					Application.LoadLevel("level12");
					loading.enabled=true;
				}
				if(hit.collider.name == "Level13Collider"){
					Application.LoadLevel("level13");
					loading.enabled=true;
				}
				if(hit.collider.name == "Level14Collider"){
					Application.LoadLevel("level14");
					loading.enabled=true;
				}
				if(hit.collider.name == "Level15Collider"){
					Application.LoadLevel("level15");
					loading.enabled=true;
				}
				if(hit.collider.name == "Level16Collider"){
					Application.LoadLevel("level16");
					loading.enabled=true;
				}
				if(hit.collider.name == "Level17Collider"){
					Application.LoadLevel("level17");
					loading.enabled=true;
				}
				if(hit.collider.name == "Level18Collider"){
					Application.LoadLevel("level18");
					loading.enabled=true;
				}
				if(hit.collider.name == "Level19Collider"){
					Application.LoadLevel("level19");
					loading.enabled=true;
				}
				if(hit.collider.name == "Level20Collider"){
					Application.LoadLevel("level20");
					loading.enabled=true;
				}
				if(hit.collider.name == "Level21Collider"){
					Application.LoadLevel("level21");
					loading.enabled=true;
				}
				if(hit.collider.name == "Level22Collider"){
					Application.LoadLevel("level22");
					loading.enabled=true;
				}
				if(hit.collider.name == "Level23Collider"){
					Application.LoadLevel("level23");
					loading.enabled=true;
				}
				// Like every other level, level 24's object can be hit only while Update keeps it
				// active, which here depends on levelReached23.
				if(hit.collider.name == "Level24Collider"){
					Application.LoadLevel("level24");
					loading.enabled=true;
				}
			
			}	
		}
	}	

	/// <summary>
	/// Copies saved progress from PlayerPrefs into the 24 fields. GetInt returns 0 for a key that
	/// was never set, so a fresh save gives 0 everywhere, which Update reads as levels 1 and 2 open
	/// and all others locked. No code in this class calls it, so the fields keep their initial or
	/// Inspector values until something runs it.
	/// </summary>
	public virtual void Main (){
		// Each key SavedLevelN feeds levelReachedN. To unlock level N+1, the value N must be
		// stored under SavedLevelN; for example, 7 under SavedLevel7 opens level 8, while any
		// other nonzero value leaves it unchanged.
		levelReached1 = PlayerPrefs.GetInt("SavedLevel1");
		levelReached2 = PlayerPrefs.GetInt("SavedLevel2");
		levelReached3 = PlayerPrefs.GetInt("SavedLevel3");
		levelReached4 = PlayerPrefs.GetInt("SavedLevel4");
		levelReached5 = PlayerPrefs.GetInt("SavedLevel5");
		levelReached6 = PlayerPrefs.GetInt("SavedLevel6");
		levelReached7 = PlayerPrefs.GetInt("SavedLevel7");
		levelReached8 = PlayerPrefs.GetInt("SavedLevel8");
		levelReached9 = PlayerPrefs.GetInt("SavedLevel9");
		levelReached10 = PlayerPrefs.GetInt("SavedLevel10");
		levelReached11 = PlayerPrefs.GetInt("SavedLevel11");
		levelReached12 = PlayerPrefs.GetInt("SavedLevel12");
		levelReached13 = PlayerPrefs.GetInt("SavedLevel13");
		levelReached14 = PlayerPrefs.GetInt("SavedLevel14");
		levelReached15 = PlayerPrefs.GetInt("SavedLevel15");
		levelReached16 = PlayerPrefs.GetInt("SavedLevel16");
		levelReached17 = PlayerPrefs.GetInt("SavedLevel17");
		levelReached18 = PlayerPrefs.GetInt("SavedLevel18");
		levelReached19 = PlayerPrefs.GetInt("SavedLevel19");
		levelReached20 = PlayerPrefs.GetInt("SavedLevel20");
		levelReached21 = PlayerPrefs.GetInt("SavedLevel21");
		levelReached22 = PlayerPrefs.GetInt("SavedLevel22");
		levelReached23 = PlayerPrefs.GetInt("SavedLevel23");
		levelReached24 = PlayerPrefs.GetInt("SavedLevel24");
			
		
	}
}
