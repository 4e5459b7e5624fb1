/*
 * Switches from the menu to the tifosi or shop panel by scaling the chosen panel to one and the
 * other panel and the menu to zero, which hides them while their objects stay active.
 */
using UnityEngine;

public class MenuTifosiShop : MonoBehaviour {

	public UIPanel _PannelloTifosi;
	public UIPanel _PannelloShop;
	public UIPanel _MenuTifosi;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void ApriTifosi()
	{
		_PannelloShop.gameObject.transform.localScale = Vector3.zero;
		_PannelloTifosi.gameObject.transform.localScale = new Vector3(1, 1, 1);
		_MenuTifosi.gameObject.transform.localScale = Vector3.zero;
	}

	public void ApriShop()
	{
		_PannelloShop.gameObject.transform.localScale = new Vector3(1, 1, 1);
		_PannelloTifosi.gameObject.transform.localScale = Vector3.zero;
		_MenuTifosi.gameObject.transform.localScale = Vector3.zero;
	}
}
