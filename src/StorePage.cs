/*
 * Provides a store page that opens and closes by toggling its own GameObject. Each purchase adds a
 * fixed number of coins.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class StorePage : MonoBehaviour {

	public static StorePage Obj;
	 
	void Awake () { 
		Obj = this;
	}
	void Start () {
	
	}
	
	public void Open ()
	{
		gameObject.SetActive (true);
	}
	public void Close ()
	{
		gameObject.SetActive (false);
	}

    public void Buy(int Index)
    {
        // Adds 10000 coins whatever Index is passed.
        StoreManager.ADDCOINS(10000);
    }

	// Update is called once per frame
	void Update () {
	
	}
}
