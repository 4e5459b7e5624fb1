/*
 * Shows one in-app offer and sells it for hard currency. setInApp copies an InAppData row into the
 * labels and private fields, and Update compares CompraHard.HardNumero with the cost every frame
 * to swap the button sprites.
 */
using UnityEngine;

public class GestoreInApp : MonoBehaviour 
{
	
	public UILabel testoNomeInApp;
	public UILabel testoCostoInApp;
	public UILabel testoTestoInApp;
	public UILabel testoBonusInApp;

	private int CostoInApp;
	private int BonusInApp;
	private int TargetInApp;

	public UI2DSprite iconaInApp;
	
	public UIButton TastoInApp;
	public UIButton BoxInApp;
	
	public Sprite srtInAppNonComprabile;
	public Sprite srtInAppComprabile;

	public Sprite BoxInAppComprabile;
	public Sprite BoxInAppNonComprabile;
	
	private InAppData _data;
	
	
	
	
	void Start () 
	{
	}
	
	void Update () 
	{
		
		// Before setInApp runs, CostoInApp is 0, so the offer shows as purchasable whenever
		// HardNumero is at least 0.
		if (CompraHard.HardNumero >= CostoInApp)
		{
			TastoInApp.normalSprite2D = srtInAppComprabile;
			BoxInApp.normalSprite2D = BoxInAppComprabile;

		}
		if (CompraHard.HardNumero < CostoInApp)
		{
			
			TastoInApp.normalSprite2D = srtInAppNonComprabile;
			BoxInApp.normalSprite2D = BoxInAppNonComprabile;
		}	
	
	}
	

	
	public void setInApp(InAppData inappdasettare)
	{
		
	_data = inappdasettare;
	
		
	testoNomeInApp.text = string.Empty+_data.nomeInApp;
			
			CostoInApp = _data.costoInApp;
	testoCostoInApp.text = string.Empty+CostoInApp;
	testoTestoInApp.text = string.Empty+_data.testoInApp;
	BonusInApp = _data.bonusInApp;
	
	testoBonusInApp.text = "X"+BonusInApp;
	TargetInApp = _data.targetInApp;
	
	// Icons are loaded from the IconAtleti resources folder, and a missing name leaves the sprite
	// null.
	iconaInApp.sprite2D = Resources.Load<Sprite>("IconAtleti/"+_data.iconaInApp);
	}
	
	public void CompraBonusInApp()
	{
		
		if (CompraHard.HardNumero >= CostoInApp)
		{
			// A multiplier of 1 is replaced by the bonus, and any other value gets the bonus added
			// to it. For example, 1 with a bonus of 3 gives 3, and a second purchase with a bonus
			// of 2 gives 5.
			if(Soldi.MoltiplicatoreInApp == 1)
			Soldi.MoltiplicatoreInApp = BonusInApp;
			else
			Soldi.MoltiplicatoreInApp = Soldi.MoltiplicatoreInApp + BonusInApp;
			
			CompraHard.HardNumero = CompraHard.HardNumero - CostoInApp;
		}
		
	}
}
