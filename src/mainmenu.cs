/*
 * Highlights three menu buttons under touch. Awake finds the PLAY, EXIT and RATE objects by name,
 * Start gives each its translucent texture, and Update shows a button's full texture while a touch
 * rests on it.
 */
using System;

[Serializable]
public class mainmenu : UnityEngine.MonoBehaviour
{
	public UnityEngine.Texture2D play;
	public UnityEngine.GUITexture PLAY;
	public UnityEngine.Texture2D playopak;
	public UnityEngine.Texture2D exit;
	public UnityEngine.GUITexture EXIT;
	public UnityEngine.Texture2D exitopak;
	public UnityEngine.Texture2D rate;
	public UnityEngine.GUITexture RATE;
	public UnityEngine.Texture2D rateopak;
	public UnityEngine.AudioSource Engine;

	public virtual void  Start()
	{
		// Each button starts with its translucent image.
		this.PLAY.texture = this.playopak;
		this.RATE.texture = this.rateopak;
		this.EXIT.texture = this.exitopak;
	}

	public virtual void  Awake()
	{
		// Awake runs before Start, so these fields are set by the time Start assigns textures.
		this.PLAY = UnityEngine.GameObject.Find("PLAY").guiTexture;
		this.EXIT = UnityEngine.GameObject.Find("EXIT").guiTexture;
		this.RATE = UnityEngine.GameObject.Find("RATE").guiTexture;
	}

	public virtual void  Update()
	{
		foreach (UnityEngine.Touch touchx in UnityEngine.Input.touches)
		{
			// Only a Stationary touch lights a button, so a moving finger leaves it as it is; an
			// Ended touch anywhere, on the button or not, turns it back to translucent.
			if (touchx.phase == UnityEngine.TouchPhase.Stationary && this.PLAY.HitTest(touchx.position)) {
				this.PLAY.texture = this.play;
			} else if (touchx.phase == UnityEngine.TouchPhase.Ended && (this.PLAY as Object) != null) {
				this.PLAY.texture = this.playopak;
			}
			if (touchx.phase == UnityEngine.TouchPhase.Stationary && this.RATE.HitTest(touchx.position)) {
				this.RATE.texture = this.rate;
			} else if (touchx.phase == UnityEngine.TouchPhase.Ended && (this.RATE as Object) != null) {
				this.RATE.texture = this.rateopak;
			}
			if (touchx.phase == UnityEngine.TouchPhase.Stationary && this.EXIT.HitTest(touchx.position)) {
				this.EXIT.texture = this.exit;
			} else if (touchx.phase == UnityEngine.TouchPhase.Ended && (this.EXIT as Object) != null) {
				this.EXIT.texture = this.exitopak;
			}
		}
	}

	public virtual void  Main()
	{
	}
}
