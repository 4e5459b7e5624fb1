/*
 * Drives one shop row for a fans bonus, paid for with Soldi.numeroTifosiAttivato rather than
 * money. setTifosi stores the TifosiData and fills the labels. Update re-reads the cost figures
 * from _data each frame, recomputes CostoTifosi as CifraCostoTifosi times ten to the power
 * PotenzaCostoBonusTifosi, and swaps the sprites by affordability. compraBonusTifosi spends the
 * fans, applies the bonus, grows the exponent and refreshes the price text.
 */
using UnityEngine;

public class GestoreTifosi : MonoBehaviour {
	
	
	public UILabel TestoCosto;
	public UILabel TestoNome;
	public UILabel TestoGiocatore;
	public UILabel TestoMoltiplicatoreBonus;
	
	private double CostoTifosi;
	private int CifraCostoTifosi;
	private float modificatorePotenzaCostoTifosi;
	
	private TifosiData _data;
	
	private int MoltiplicatoreBonus;
	
	public UI2DSprite iconaTifosi;
	
	public UIButton tastoBonusTifosi;
	public UIButton boxBonusTifosi;
	
	public Sprite SrtTifosoComprabile;
	public Sprite srtTifosoNonComprabile;
	public Sprite BoxComprabile;
	public Sprite BoxNonComprabile;
	
	public int NumeroCifreTifosi;
	private double costoTifosidavisualizzare;
	// Use this for initialization
	void Start () {
		
		
	}
	
	// Update is called once per frame
	void Update () {
		
		

		// _data must already be set by setTifosi. This check runs before the cost is recomputed
		// below, so it tests the previous frame's price.
		if(Soldi.numeroTifosiAttivato>=CostoTifosi)
		{
			tastoBonusTifosi.normalSprite2D=SrtTifosoComprabile;
			boxBonusTifosi.normalSprite2D=BoxComprabile;
		}
		if(Soldi.numeroTifosiAttivato<CostoTifosi)
		{
			tastoBonusTifosi.normalSprite2D=srtTifosoNonComprabile;
			boxBonusTifosi.normalSprite2D=BoxNonComprabile;
		}
		
		// IDs above 13 get no bonus label, either here or in setTifosi.
		if (_data._ID < 13)
		{
			TestoMoltiplicatoreBonus.text="X"+_data.CifraBonusFornitoTifosi;			
		}
		if (_data._ID == 13)
		{
			TestoMoltiplicatoreBonus.text="+"+_data.CifraBonusFornitoTifosi+"%";			
		}
		
		// Re-reading these values from _data each frame lets changes to the data's cost fields
		// show up without calling setTifosi again.
		CifraCostoTifosi=_data.CifraCostoTifosi;						
		modificatorePotenzaCostoTifosi=_data.modificatorePotenzaCostoBonusTifosi;				

		CostoTifosi=CifraCostoTifosi*System.Math.Pow(10,_data.PotenzaCostoBonusTifosi);
		
		scrittaTestoCostoTifosi();
		
	}
	
	public void setTifosi(TifosiData BonusTifosidaSettare)
	{
		
		_data=BonusTifosidaSettare;		
		MoltiplicatoreBonus=BonusTifosidaSettare.CifraBonusFornitoTifosi;									
		CifraCostoTifosi = BonusTifosidaSettare.CifraCostoTifosi;					
		modificatorePotenzaCostoTifosi = BonusTifosidaSettare.modificatorePotenzaCostoBonusTifosi;			
		
		CostoTifosi=CifraCostoTifosi*System.Math.Pow(10,BonusTifosidaSettare.PotenzaCostoBonusTifosi);
		
		if (_data._ID < 13)
		{
			TestoMoltiplicatoreBonus.text="X"+BonusTifosidaSettare.CifraBonusFornitoTifosi;					
		}
		if (_data._ID == 13)
		{
			TestoMoltiplicatoreBonus.text="+"+BonusTifosidaSettare.CifraBonusFornitoTifosi+"%";					
		}
		
		TestoGiocatore.text=BonusTifosidaSettare.nomeGiocatoreBonus;
				
		scrittaTestoCostoTifosi();
		
		TestoNome.text=""+BonusTifosidaSettare.nomeBonusTifosi;
		
		iconaTifosi.sprite2D = Resources.Load<Sprite>("IconAtleti/"+BonusTifosidaSettare.iconaTifosi);
	}
	
	void scrittaTestoCostoTifosi()
	{
		// Uses the same key rule as the power-up row. An exponent after '+' is used directly;
		// otherwise the integer digits are counted, with 15 mapped to 13. For example, 250000
		// gives key 6.
		if(CostoTifosi.ToString().Split('+').Length>1)
	   {
	      NumeroCifreTifosi=int.Parse(CostoTifosi.ToString().Split('+')[1]);
	   }else
	   {
          NumeroCifreTifosi=CostoTifosi.ToString(System.Globalization.CultureInfo.InvariantCulture).Split('.')[0].Length ;
		  if(NumeroCifreTifosi == 15)
		  {
			  NumeroCifreTifosi = 13;
		  }
	   }
	       
	   foreach(TestoSoldiData cifra in TestoSoldiData.objectList.Values)
			{			
				if(cifra._ID == NumeroCifreTifosi)
				{
					 costoTifosidavisualizzare =  CostoTifosi/Mathf.Pow(10,cifra.potenzaDivisione);	
					 // The divided cost is rounded to a whole number and followed by the entry's
					 // unit name and " Fans".
					 TestoCosto.text = costoTifosidavisualizzare.ToString("F0") + " "  + cifra.nomeMisura + " Fans";
				}
				else
				{
					continue;
				}
			}
			
		
	}
	
	public void compraBonusTifosi()
	{
		if(Soldi.numeroTifosiAttivato>=CostoTifosi)
        {
			Soldi.numeroTifosiAttivato-=CostoTifosi; 
	        // CifraBonusFornitoTifosi grows once for every player whose ID string matches
	        // targetBonusTifosi.
	        if (_data._ID <12)
	        {
		        for(int i=0; i<GiocoHandler.Instance.ListaGiocatori.Count;i++)
				{
					CalciatoreHandler calciatore =  GiocoHandler.Instance.ListaGiocatori[i].GetComponent<CalciatoreHandler>();
					
					if(calciatore._data._ID.ToString()==_data.targetBonusTifosi)
					{
						calciatore._data.AtletaBonusTifosi+=_data.CifraBonusFornitoTifosi;
						_data.CifraBonusFornitoTifosi+=_data.modificatoreCifraBonusFornitoTifosi;
						TestoMoltiplicatoreBonus.text="x"+_data.CifraBonusFornitoTifosi;
					}
				}	         
	        }
	        // Unlike the power-up row, target 12 here also grows the bonus after adding it to the
	        // team multiplier.
	        if(_data.targetBonusTifosi=="12")
	        {
	            Soldi.MoltiplicatoreTeam+=_data.CifraBonusFornitoTifosi;
				_data.CifraBonusFornitoTifosi+=_data.modificatoreCifraBonusFornitoTifosi;
				TestoMoltiplicatoreBonus.text="x"+_data.CifraBonusFornitoTifosi;
	        }
			if(_data.targetBonusTifosi=="13")
	        {
	            Soldi.numeroBonusTifosi+=_data.CifraBonusFornitoTifosi;
				_data.CifraBonusFornitoTifosi+=_data.modificatoreCifraBonusFornitoTifosi;
				TestoMoltiplicatoreBonus.text="+"+_data.CifraBonusFornitoTifosi+"%";
	        }
	        
            // The raised exponent is written back into _data, which Update reads next frame to
            // price the following purchase.
            _data.PotenzaCostoBonusTifosi+=_data.modificatorePotenzaCostoBonusTifosi;
            CostoTifosi=CifraCostoTifosi*System.Math.Pow(10,_data.PotenzaCostoBonusTifosi);
            scrittaTestoCostoTifosi();
        }
	}
}
