/*
 * Shows a popup notice. SetAnimation fills the localized title and text, plays the achievement
 * sound and the tween, then reverses the tween after TimeInfoShowen seconds and marks the popup
 * ready two seconds later.
 */
using UnityEngine;

public class InfoHandler : MonoBehaviour {

	public TweenScale animazioneTween;
	public UILabel lblTitle;
	public UILabel lblText;
	public UI2DSprite Icon;
	public float TimeInfoShowen;
	public bool isReadyForAnimation = true;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}


	public void SetAnimation(string title,string text, string power, string IconPath = "")
	{
		isReadyForAnimation = false;
		lblTitle.text = LocalizedString.GetText(title);
		string lblTestoTradotto = LocalizedString.GetText(text);
		lblText.text = lblTestoTradotto + " " + power;
		
		// With the default empty path, the previous icon stays.
		if(IconPath != string.Empty)		
			Icon.sprite2D = Resources.Load<Sprite>("IconAtleti/"+IconPath);
		
		

		AudioManager.playEffect("Achivement");	

		animazioneTween.PlayForward();
		// Invoke finds methods by name, so renaming ResetAnimation or readyForNextAnimation breaks
		// the sequence.
		Invoke("ResetAnimation",TimeInfoShowen);
	}

	public void ResetAnimation()
	{
		animazioneTween.PlayReverse();
		Invoke("readyForNextAnimation",2);
	}

	private void readyForNextAnimation()
	{
		isReadyForAnimation = true;
	}
}
