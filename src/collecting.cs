using System;

/// <summary>
/// Number of coins collected; para adds one for each coin.
/// </summary>
[Serializable]
public class collecting : UnityEngine.MonoBehaviour
{
	public static int collect;
}
