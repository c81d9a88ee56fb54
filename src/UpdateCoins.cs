/*
 * Displays the saved coin balance as text and refreshes it from PlayerPrefs every frame.
 */
using UnityEngine;
using UnityEngine.UI;

public class UpdateCoins : MonoBehaviour {

	public Text Coinstext;
	public static UpdateCoins Obj;
	void Awake () {
		Obj = this;
	}
	void Start () {
		// When no Text is assigned, it falls back to a Text on the same object.
		if(Coinstext == null && GetComponent<Text>())
		{
			Coinstext = GetComponent<Text>();
			Coinstext.text = StoreManager.GET_COINS().ToString();
		}
	}
	
	void Update () {
        if(Coinstext != null){
            // Re-reading every frame shows coin changes made through StoreManager on the next
            // frame.
            Coinstext.text = StoreManager.GET_COINS().ToString();
         }
	}
}
