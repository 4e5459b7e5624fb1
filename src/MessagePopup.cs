/*
 * Drives one shared dialog: the static popup field is filled in Start, each addPopup overload
 * writes title, text and optional confirm and cancel targets into it and shows it by scaling it to
 * one, and the click handlers hide it and then call the stored target method by name through
 * SendMessage. The popup field is null until a MessagePopup's Start has run, so addPopup must not
 * be called earlier.
 */
using UnityEngine;

public class MessagePopup : MonoBehaviour
{
	public UILabel lblTitle;
	public UILabel lblText;
	
	public UILabel lblBtnOk;
	public UILabel lblBtncancel;
	
	public UIButton btnOk;
	public UIButton btnCancel;
	
	public UIGrid gridBtn;
	
	public static MessagePopup popup;
	
	public MonoBehaviour onConfirmDelegate;
	public MonoBehaviour onCancelDelegate;
	
	public string onConfirmMethod = string.Empty;
	public string onCancelMethod = string.Empty;
	

	// Use this for initialization
	void Start ()
	{
		popup = GameObject.FindObjectOfType<MessagePopup>();
	}
	
	// Update is called once per frame
	void Update ()
	{
	
	}
	
	/// <summary>
	/// Clears both targets so a click cannot fire callbacks left by an earlier popup; only the OK
	/// button is shown.
	/// </summary>
	public static void addPopup(string title, string text)
	{
		popup.onConfirmDelegate = null;
		popup.onConfirmMethod = string.Empty;
		popup.onCancelDelegate = null;
		popup.onCancelMethod = string.Empty;
		
		popup.btnOk.gameObject.SetActive(true);
		popup.btnCancel.gameObject.SetActive(false);
		// Lays the grid out again after buttons are turned on or off.
		popup.gridBtn.Reposition();
		
		popup.lblTitle.text = title;
		popup.lblText.text = text;
		popup.lblBtnOk.text = LocalizedString.GetText("lbl_btn_confirm");
		
		popup.transform.localScale = new Vector3(1, 1, 1);
	}
	
	public static void addPopup(string title, string text, MonoBehaviour okdelegate, string okmethod)
	{
		popup.onConfirmDelegate = okdelegate;
		popup.onConfirmMethod = okmethod;
		popup.onCancelDelegate = null;
		popup.onCancelMethod = string.Empty;
		
		popup.btnOk.gameObject.SetActive(true);
		popup.btnCancel.gameObject.SetActive(false);
		popup.gridBtn.Reposition();
		
		popup.lblTitle.text = title;
		popup.lblText.text = text;
		popup.lblBtnOk.text = LocalizedString.GetText("lbl_btn_confirm");
		
		popup.transform.localScale = new Vector3(1, 1, 1);
	}
	
	/// <summary>
	/// The only overload that shows the cancel button; the OK label still comes from
	/// lbl_btn_confirm.
	/// </summary>
	public static void addPopup(string title, string text, MonoBehaviour okdelegate, string okmethod, MonoBehaviour canceldelegate, string cancelmethod)
	{
		popup.onConfirmDelegate = okdelegate;
		popup.onConfirmMethod = okmethod;
		popup.onCancelDelegate = canceldelegate;
		popup.onCancelMethod = cancelmethod;
		
		popup.btnOk.gameObject.SetActive(true);
		popup.btnCancel.gameObject.SetActive(true);
		popup.gridBtn.Reposition();
		
		popup.lblTitle.text = title;
		popup.lblText.text = text;
		popup.lblBtnOk.text = LocalizedString.GetText("lbl_btn_confirm");

		popup.transform.localScale = new Vector3(1, 1, 1);
	}
	
	public void onOkClick()
	{
		popup.transform.localScale = Vector3.zero;
		if (onConfirmDelegate != null)
		{
			// The method is resolved by name at click time, so the target must have a method with
			// exactly that name.
			onConfirmDelegate.SendMessage(onConfirmMethod);
		}
	}
	
	public void onCancelClick()
	{
		popup.transform.localScale = Vector3.zero;
		if (onCancelDelegate != null)
		{
			onCancelDelegate.SendMessage(onCancelMethod);
		}
	}
}
