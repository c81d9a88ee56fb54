// Stand-in for the ads and billing manager (not rebuilt): ads log and run to their end; a purchase
// answers unpaid unless a test's own call has set Paid.
using System;
using UnityEngine;

public class AdManager : MonoBehaviour {
	public enum PageType { Menu, Upgrade }

	public static AdManager instance;
	/// <summary>Set by a test alone; nothing in the game or the start sets it.</summary>
	public static bool Paid;

	void Awake () {
		instance = this;
	}

	public void RunActions (PageType page, int level, int extra) {
		Debug.Log ("AdManager.RunActions " + page + " " + level);
	}

	public void FacebookShare (int index) {
		Debug.Log ("AdManager.FacebookShare " + index);
	}

	/// <summary>The video runs to its end: the callback gets true.</summary>
	public void ShowRewardVideoWithCallback (Action<bool> callback) {
		Debug.Log ("AdManager.ShowRewardVideo");
		callback (true);
	}

	/// <summary>Unpaid: FAILEDCALLBACK, when given. Paid: the item is delivered.</summary>
	public void BuyItem (int ITEM, bool RENT, Action FAILEDCALLBACK) {
		Debug.Log ("AdManager.BuyItem " + ITEM + (Paid ? " paid" : " unpaid"));
		if (!Paid) {
			if (FAILEDCALLBACK != null)
				FAILEDCALLBACK ();
		} else if (ITEM == Item.UNLOCKALLLEVELS) {
			LevelSelectionPage.UNLOCK_ALL_LEVELS ();
		} else if (ITEM == 1) {
			UpgradePage.UNLOCK_ALL_BUSES ();
		}
	}
}
