/*
 * Wipes every saved PlayerPrefs key once, when this component starts.
 */
using UnityEngine;

[System.Serializable]
public class DeleteAllPrefs : MonoBehaviour
{
	
	
	public virtual void Start()
	{
		PlayerPrefs.DeleteAll();
		
	}
	
	public virtual void Main()
	{
		
	}
}
