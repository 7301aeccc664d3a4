/*
 * Counts down sure seconds from Start and writes the remaining time as mm:ss to this object's
 * GUIText on each OnGUI call. Once the time has passed, Wait shows timesup, halves the game speed
 * and then loads "stagemenu".
 */
using UnityEngine;
using System.Collections;

[System.Serializable] 
public class gerisayım : MonoBehaviour {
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
		// WaitForSeconds counts scaled time, so at half speed this pause lasts about four real
		// seconds.
		yield return new WaitForSeconds(2);
		Time.timeScale = 1;
		Application.LoadLevel("stagemenu");
	}   
	
	public void OnGUI () {
		if (sure + startTime - Time.time < 0) {
			StartCoroutine(Wait());
		}
		var guitime=0.0f;
		if (sure + startTime - Time.time >0) {
			guitime = sure + startTime - Time.time;
		}

	    // The cast applies to guitime before the division, so 125.7 seconds gives 2 and 5, shown
	    // as 02:05.
	    var minutes = (int)guitime/60;
	    var seconds = (int)guitime%60; 
	    textTime = string.Format("{0:00}:{1:00}",minutes, seconds);
	    ((GUIText)GetComponent(typeof (GUIText))).text = textTime;

	}

}
