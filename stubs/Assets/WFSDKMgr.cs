// Stand-in for the ad SDK's manager (not rebuilt): banners, interstitials and the canvas hand-over
// log; a rewarded ad counts as watched and gives its coins at once.
using UnityEngine;

public class WFSDKMgr {
	static WFSDKMgr instance;
	public static WFSDKMgr Instance { get { return instance ?? (instance = new WFSDKMgr ()); } }

	public void ShowBanner (TouTiaoWF_SDK.BannerPos pos) {
		Debug.Log ("WFSDKMgr.ShowBanner " + pos);
	}

	public void ShowInteractionAD (int id, string place) {
		Debug.Log ("WFSDKMgr.ShowInteractionAD " + id + " " + place);
	}

	public void GetAllchild (Transform root) {
		Debug.Log ("WFSDKMgr.GetAllchild " + root.name);
	}

	public void AddScore (int coins) {
		Debug.Log ("WFSDKMgr.AddScore " + coins);
		StoreManager.ADDCOINS (coins);
	}
}
