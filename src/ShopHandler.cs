using Soomla.Store;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Must be added to store scene's canvas and have reference to close button to respond to closing requests
/// </summary>
public class ShopHandler : MonoBehaviour {

	[SerializeField] Button closeBtn;
	[SerializeField] Button[] purchaseButtons;

	/// <summary>
	/// Static, so it survives scene reloads: the catalogue init runs once per session, while the
	/// in-app purchase service restarts each time the screen opens.
	/// </summary>
	public static bool isStoreInited = false;
	void Start(){
		if (!isStoreInited) {
			Velnotia.ShopController.init ();
			isStoreInited = true;
		}
		SoomlaStore.StartIabServiceInBg ();
	}

	void OnDestroy(){
		SoomlaStore.StopIabServiceInBg ();
	}

	public void blockShop(){
		setButtonState (false);
	}

	public void unblockShop(){
		setButtonState (true);
	}

	/// <summary>
	/// Hides the close button and sets purchase buttons' interactable together, so a locked screen
	/// can't be left or re-purchased.
	/// </summary>
	void setButtonState(bool stateOnOff){
		closeBtn.gameObject.SetActive (stateOnOff);
		foreach(Button b in purchaseButtons){
			b.interactable = stateOnOff;
		}
	}
}
