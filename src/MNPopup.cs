/*
 * Holds a popup's title and message strings on an EventDispatcher subclass.
 */
using UnionAssets.FLE;


public class MNPopup : EventDispatcher {
    public string title;
	public string message;
}
