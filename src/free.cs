/*
 * Loads the "free" scene when any touch rests stationary over the GUITexture that Awake takes from
 * the object named "free".
 */
using UnityEngine;

[System.Serializable] 
public class free : MonoBehaviour {
	public GUITexture ec;
	public void Start () { } 
	public void Awake () { 
		ec = GameObject.Find("free").guiTexture;
	}
	
	public void Update () {
		foreach(Touch t in Input.touches) {
			if(t.phase == TouchPhase.Stationary && ec.HitTest(t.position)) {
				Application.LoadLevel("free");
			}
		}
	}
}
