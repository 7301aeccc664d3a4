/*
 * On a Player-tagged trigger entry, pauses time, saves 2 under SavedLevel2, shows Finish for two
 * seconds, then loads levelmenu.
 */
using System;
using System.Collections;

[Serializable]
public class Level2unlocker : UnityEngine.MonoBehaviour
{
	public UnityEngine.GUITexture Finish;

	public virtual void  Start()
	{
		this.Finish.enabled = false;
	}

	public IEnumerator OnTriggerEnter(UnityEngine.Collider other)
	{
		if (other.gameObject.tag == "Player") {
			UnityEngine.Time.timeScale = 0;
			UnityEngine.PlayerPrefs.SetInt("SavedLevel2", 2);
			this.Finish.enabled = true;
			// Realtime wait: a scaled wait would never end while timeScale is 0.
			yield return new UnityEngine.WaitForSecondsRealtime(2);
			UnityEngine.Time.timeScale = 1;
			UnityEngine.Application.LoadLevel("levelmenu");
		}
	}

	public virtual void  Main()
	{
	}
}
