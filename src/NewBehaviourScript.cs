/*
 * Loads the MainMenu scene when any touch rests, without moving, on the menu texture.
 */
using System;
using UnityEngine;

[Serializable]
public class NewBehaviourScript : MonoBehaviour {
    public GUITexture menu;
    public virtual void Start() {
    }
    
    public virtual void Update() {
        int i = 0;
        Touch[] data = Input.touches;
        int len = data.Length;
        while ((i < len)) {
            // Only the Stationary phase counts, so a finger moving across the texture does not
            // trigger the load.
            if ((data[i].phase == TouchPhase.Stationary) && this.menu.HitTest(data[i].position)) {
                Application.LoadLevel("MainMenu");
            }
            i = (i + 1);
        }
    }
}
