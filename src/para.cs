/*
 * Spins a pickup; when an eleman-tagged collider enters, adds 1 to collecting.collect and 25 to
 * Skor.skor, plays the coin sound, then destroys itself.
 */
using System;
using System.Collections;

[Serializable]
public class para : UnityEngine.MonoBehaviour
{
	public UnityEngine.AudioClip coins;
	public int hiz;

	public para()
	{
		hiz = 30;
	}

	public virtual void  Start()
	{
	}

	public IEnumerator OnTriggerEnter(UnityEngine.Collider Carptigim)
	{
		if (Carptigim.tag == "eleman") {
			collecting.collect++;
			Skor.skor += 25;
			this.audio.PlayOneShot(coins);
			yield return new UnityEngine.WaitForSeconds(.2f);
			UnityEngine.Object.Destroy(this.gameObject);
		}
	}

	public virtual void  Update()
	{
		// At hiz 30 this turns 2 * 30 = 60 degrees per second about Y.
		this.transform.Rotate(new UnityEngine.Vector3(0, 2, 0) * hiz * UnityEngine.Time.deltaTime);
	}

	public virtual void  Main()
	{
	}
}
