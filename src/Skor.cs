using System;

/// <summary>
/// The score; para adds 25 for each coin.
/// </summary>
[Serializable]
public class Skor : UnityEngine.MonoBehaviour
{
	public static int skor;
}
