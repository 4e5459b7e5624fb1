/*
 * Switches between the game's tab panels by scaling them to zero to hide them and to one to show
 * them. Each Attiva* handler plays the click sound, calls disattivatutto to hide every panel and
 * reset the four tab buttons, then shows its own panel and gives its button the active sprite. The
 * reset has to come first, or it would overwrite the highlight just set.
 */
using UnityEngine;

public class GameManager : MonoBehaviour 
{
	
	public UIPanel _Gioco;
	public UIPanel _MenuPowerUps;
	public UIPanel _MenuTifosi;
	public UIPanel _Tifosi;
	public UIPanel _Shop;
	public UIPanel _Ads;
	public UIPanel _Trofei;
	public UIPanel _Powerups;
	public GameObject BoxReset;


	public UIGrid _GridBonusTifosi; 
	public UIButton btn01;
	public UIButton btn02;
	public UIButton btn03;
	public UIButton btn04;
   
	public Sprite BtnSpr;
	public Sprite BtnSprAttivo;
	
	// Use this for initialization
	void Start () 
	{
	
	}
	
	// Update is called once per frame
	void Update ()
	{
	

	}
	

	/// <summary>
	/// Hides the panels by scaling rather than deactivating them, so their scripts keep running
	/// while they are invisible.
	/// </summary>
	public void disattivatutto()
	{
       

        _Gioco.gameObject.transform.localScale = Vector3.zero;
		_Powerups.gameObject.transform.localScale = Vector3.zero;
		_Trofei.gameObject.transform.localScale = Vector3.zero;
		_MenuPowerUps.gameObject.transform.localScale = Vector3.zero;
		_Ads.gameObject.transform.localScale = Vector3.zero;
		_MenuTifosi.gameObject.transform.localScale = Vector3.zero;
		_Shop.gameObject.transform.localScale = Vector3.zero;
		_Tifosi.gameObject.transform.localScale = Vector3.zero;
		BoxReset.gameObject.transform.localScale = Vector3.zero;
		_GridBonusTifosi.gameObject.transform.localScale = Vector3.zero;
		btn01.normalSprite2D = BtnSpr;
		btn02.normalSprite2D = BtnSpr;
		btn03.normalSprite2D = BtnSpr;
		btn04.normalSprite2D = BtnSpr;
		
	}
	public void AttivaGioco()
	{
                AudioManager.playEffect("btn_Click");
                disattivatutto();
				btn01.normalSprite2D = BtnSprAttivo;
				_Gioco.gameObject.transform.localScale = new Vector3(1.0f, 1.0f, 1.0f);
	}
	public void AttivaMenuPowerUps()
	{
        AudioManager.playEffect("btn_Click");
        disattivatutto();
		btn02.normalSprite2D = BtnSprAttivo;
        _MenuPowerUps.gameObject.transform.localScale = new Vector3(1.0f, 1.0f, 1.0f);

	}
	public void AttivaMenuTifosi()
	{
        AudioManager.playEffect("btn_Click");
        disattivatutto();
		btn03.normalSprite2D = BtnSprAttivo;
		// The bonus grid is hidden by disattivatutto, so this tab has to show it again alongside
		// its menu panel.
		_GridBonusTifosi.gameObject.transform.localScale = new Vector3(1.0f, 1.0f, 1.0f);
        _MenuTifosi.gameObject.transform.localScale = new Vector3(1.0f, 1.0f, 1.0f);
	}
	public void AttivaMenuAds()
	{
        AudioManager.playEffect("btn_Click");
        disattivatutto();
		btn04.normalSprite2D = BtnSprAttivo;
        _Ads.gameObject.transform.localScale = new Vector3(1.0f, 1.0f, 1.0f);
    }
}
