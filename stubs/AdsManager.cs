// A plain stand-in for the ad service, which is not rebuilt here: it shows no ad and contacts
// nothing, and only logs that an ad would show.
using UnityEngine;

public class AdsManager
{
	public static readonly AdsManager Instance = new AdsManager();

	public void ShowUnityAdmobHeyzap() => Debug.Log("an ad would show here");
}
