/*
 * Counts trigger entries, each one counted half a second late, and while the count is between 1
 * and 4 keeps dm at the matching fixed position; other counts leave it where it is.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class DONUT : MonoBehaviour {
    public GameObject dm;
    public int say;
    public virtual void Start() {
    }
    
    /// <summary>
    /// Each entry runs as its own coroutine, so entries that overlap all count.
    /// </summary>
    public virtual IEnumerator OnTriggerEnter(Collider other) {
        yield return new WaitForSeconds(0.5f);
        this.say++;
    }
    
    public virtual void Update() {
        if ((this.say == 1)) {
            this.dm.transform.position = new Vector3(154, 0.9f, -76);
        }
        if ((this.say == 2)) {
            this.dm.transform.position = new Vector3(158, 0.9f, -115);
        }
        if ((this.say == 3)) {
            this.dm.transform.position = new Vector3(144, 0.9f, -141);
        }
        if ((this.say == 4)) {
            this.dm.transform.position = new Vector3(133, 0.9f, -58);
        }
    }
}
