/*
 * Same scale-based switching for the power-up and trophy panels: the chosen one is scaled to one,
 * the other panel and the menu to zero, so they vanish but stay active.
 */
using UnityEngine;


public class MenupowerUp : MonoBehaviour {

	public UIPanel _PannelloPowerup;
	public UIPanel _PannelloTrofei;
	public UIPanel _Menupowerup;


	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void ApriPowerUps()
	{
		_PannelloTrofei.gameObject.transform.localScale = Vector3.zero;
		_PannelloPowerup.gameObject.transform.localScale = new Vector3(1, 1, 1);
		_Menupowerup.gameObject.transform.localScale = Vector3.zero;

	}

	public void ApriTrofei()
	{
		_PannelloTrofei.gameObject.transform.localScale = new Vector3(1, 1, 1);
		_PannelloPowerup.gameObject.transform.localScale = Vector3.zero;
		_Menupowerup.gameObject.transform.localScale = Vector3.zero;
	}
}
