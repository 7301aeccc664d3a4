/*
 * When anything enters this trigger, plays the "kapi" clip on kapi and destroys kapicollider.
 */
using UnityEngine;

[System.Serializable]
public class kapianim : MonoBehaviour
{
	public  GameObject kapicollider;
		
public Animation kapi;

	// Use this for initialization
	public virtual void Start()
	{
	
	}

	public virtual void OnTriggerEnter(Collider other)
	{
		kapi.gameObject.animation.Play("kapi");
		Destroy(kapicollider);
		
		
		
	}

}
