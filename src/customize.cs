/*
 * An empty MonoBehaviour; its Start and Update callbacks do nothing.
 */
using UnityEngine;

[System.Serializable] 
public class customize : MonoBehaviour {
	
	
	
	public void Start () { } 

	public void Update () {
	}

}
