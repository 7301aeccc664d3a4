/*
 * Counts down sure seconds from Start and shows the time left as mm:ss in this object's GUIText.
 * When it reaches zero, Wait shows timesup, runs the game at half speed and then loads "MainMenu".
 */
using UnityEngine;
using System.Collections;

[System.Serializable] 
public class gerisayım2 : MonoBehaviour {
	private float startTime;
	// Set by the first Wait, so the starts that follow only sample the alpha again.
	private bool timeUp;
	public GUIText timesup;
	public string textTime;
	
	public float sure;
	
	public void Awake () {
		timesup.enabled = false;
		
	}
	public void Start () {
		startTime = Time.time;
		
	
	}

	public IEnumerator Wait() {
		timesup.enabled = true;
		Color color = timesup.color;
		color.a = Mathf.Sin(Time.time*5);
		timesup.color = color;
		if (timeUp) {
			yield break;
		}
		timeUp = true;
		Time.timeScale = 0.5F;
		// WaitForSeconds uses scaled time, so with timeScale at 0.5 this waits about four real
		// seconds.
		yield return new WaitForSeconds(2);
		Time.timeScale = 1;
		Application.LoadLevel("MainMenu");
	}   
	
	public void OnGUI () {
		if (sure + startTime - Time.time < 0) {
			StartCoroutine(Wait());
		}
		var guitime=0.0f;
		if (sure + startTime - Time.time >0) {
			guitime = sure + startTime - Time.time;
		}

	    // The cast applies to guitime, not to the quotient, so 61.9 seconds gives 1 minute and 1
	    // second, shown as 01:01.
	    var minutes = (int)guitime/60;
	    var seconds = (int)guitime%60; 
	    textTime = string.Format("{0:00}:{1:00}",minutes, seconds);
	    ((GUIText)GetComponent(typeof (GUIText))).text = textTime;

	}

}
