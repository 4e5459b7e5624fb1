/*
 * Drives one shop row for a power-up bought with Soldi.soldi. setPowerUp stores the PowerUpData
 * and fills the labels. Update then recomputes the price each frame as CifraCosto times ten to the
 * power PotenzaPowerUp and swaps the button sprites by affordability. CompraPotenziamento spends
 * the money and applies the bonus either to players in GiocoHandler.Instance.ListaGiocatori or to
 * Soldi totals. It then raises the price exponent, and ScrittaTestoCosto formats the price with a
 * unit taken from TestoSoldiData.
 */
using UnityEngine;

public class GestorePowerUp : MonoBehaviour {

	public UILabel TestoCosto;
	public UILabel TestoNome;
	public UILabel TestoGiocatore;
	public UILabel TestoMoltiplicatore;
	public UILabel TestoTipoPowerup;
	private int CifraCosto;
	private double Costo;	
	private double costodavisualizzare;
	private int Moltiplicatore;	
	private float ModificatorePotenzaCosto;	
	private int NumeroCifrePW;
	private PowerUpData _data;
	public UI2DSprite iconaPowerUp;
	public UIButton TastoPowerUp;
	public UIButton BoxPowerUp;
	public Sprite srtPowerUpNonComprabile;
	public Sprite srtPowerUpComprabile;
	public Sprite BoxComprabile;
	public Sprite BoxNonComprabile;
	
	void Start()
	{
		
	}	
	
	
	// Update is called once per frame
	void Update () {

		// _data must be set by setPowerUp before the first frame. This check runs before Costo is
		// recomputed below, so it compares against the price from the previous frame or from
		// setPowerUp.
		if(Soldi.soldi>=Costo)
		{
			TastoPowerUp.normalSprite2D=srtPowerUpComprabile;
			BoxPowerUp.normalSprite2D=BoxComprabile;
		}
		if(Soldi.soldi<Costo)
		{
			TastoPowerUp.normalSprite2D=srtPowerUpNonComprabile;
			BoxPowerUp.normalSprite2D=BoxNonComprabile;
		}
		
		Costo=CifraCosto*System.Math.Pow(10,_data.PotenzaPowerUp);
		ScrittaTestoCosto();

        // IDs below 13 show a multiplier, ID 13 shows a percentage bonus, and anything above 13
        // shows a fixed "-50%".
        if (_data._ID < 13)
        {
        	TestoMoltiplicatore.text="x"+_data.BonusPowerUp;			
		}
		if (_data._ID == 13)
        {
        	TestoMoltiplicatore.text="+"+_data.BonusInvestitoriPowerUp+"%";			
		}
		if (_data._ID > 13)
        {
        	TestoMoltiplicatore.text="-50%";			
		}
	
	}
	
	public void setPowerUp(PowerUpData dataDaSettare)
	{
		
		_data=dataDaSettare;
		Moltiplicatore = dataDaSettare.BonusPowerUp;			
		CifraCosto = dataDaSettare.CifraCostoPowerUp;					
		ModificatorePotenzaCosto = dataDaSettare.ModificatorePotenzaCosto;		
		Costo=CifraCosto*System.Math.Pow(10,dataDaSettare.PotenzaPowerUp);
		TestoTipoPowerup.text=_data.TestoPowerUp;
		ScrittaTestoCosto();
		
		if (_data._ID < 13)
        {
        	TestoMoltiplicatore.text="x"+_data.BonusPowerUp;			
		}
		if (_data._ID == 13)
        {
        	TestoMoltiplicatore.text="+"+_data.BonusInvestitoriPowerUp+"%";			
		}
		if (_data._ID > 13)
        {
        	TestoMoltiplicatore.text="-50%";			
		}
		
		TestoNome.text=""+dataDaSettare.nomePowerUp;
		iconaPowerUp.sprite2D = Resources.Load<Sprite>("IconAtleti/"+dataDaSettare.iconaPowerUp);
        
	}
	
	public void CompraPotenziamento(){

		if(Soldi.soldi>=Costo)
        {
			Soldi.soldi-=Costo; 
	        // For IDs below 12, BonusPowerUp is added to each player whose ID string equals
	        // target. The power-up's own bonus then grows by ModificatoreBonus once per matching
	        // player.
	        if (_data._ID <12)
	        {
		        for(int i=0; i<GiocoHandler.Instance.ListaGiocatori.Count;i++)			
				{
					CalciatoreHandler calciatore =  GiocoHandler.Instance.ListaGiocatori[i].GetComponent<CalciatoreHandler>();
					
					if(calciatore._data._ID.ToString()==_data.target)
					{
						calciatore._data.AtletaBonusPowerUp+=_data.BonusPowerUp;
						_data.BonusPowerUp+=_data.ModificatoreBonus;
						TestoMoltiplicatore.text="x"+_data.BonusPowerUp;
					}
				}	         
	        }
	        // Target 12 raises the team multiplier without growing BonusPowerUp. Target 13 adds to
	        // the fans bonus and then grows it.
	        if(_data.target=="12")
	        {
	            Soldi.MoltiplicatoreTeam+=_data.BonusPowerUp;
	        }
			if(_data.target=="13")
	        {
	            Soldi.numeroBonusTifosi+=_data.BonusPowerUp;
				_data.BonusPowerUp+=_data.ModificatoreBonus;
				TestoMoltiplicatore.text="+"+_data.BonusPowerUp+"%";
	        }
	         if (_data._ID >= 14 && _data._ID <= 23 )			
	        {

		        for(int i=0; i<GiocoHandler.Instance.ListaGiocatori.Count;i++)			
				{
					CalciatoreHandler calciatore =  GiocoHandler.Instance.ListaGiocatori[i].GetComponent<CalciatoreHandler>();
					
					if(calciatore._data._ID.ToString()==_data.target)
					{
						// For IDs 14 to 23, the first purchase moves a player's
						// BonusRiduzioneCosto from 1 to 2, and later purchases add BonusPowerUp to
						// it.
						if (calciatore.BonusRiduzioneCosto == 1)
						{
							calciatore.BonusRiduzioneCosto = 2;
						}
						else
						{
						calciatore.BonusRiduzioneCosto += _data.BonusPowerUp;
						}

						_data.BonusPowerUp+=_data.ModificatoreBonus;
						TestoMoltiplicatore.text="-50%";
					}
				}	         
	        }
            // Each purchase raises the exponent. For example, CifraCosto 5 with PotenzaPowerUp 2
            // costs 500, and after adding a ModificatorePotenzaCosto of 1 the next purchase costs
            // 5000.
            _data.PotenzaPowerUp+=_data.ModificatorePotenzaCosto;
            Costo=CifraCosto*System.Math.Pow(10,_data.PotenzaPowerUp);
            ScrittaTestoCosto();
        }
	}
	
	private void ScrittaTestoCosto()
	{
		// If the double prints in exponent form, as 1E+16 does, the number after '+' is used as
		// the lookup key. Otherwise the key is the count of integer digits, so 5000 gives 4, and a
		// count of 15 is mapped to 13.
		if(Costo.ToString().Split('+').Length>1)
	   {
	      NumeroCifrePW=int.Parse(Costo.ToString().Split('+')[1]);
	   }else
	   {
          NumeroCifrePW=Costo.ToString(System.Globalization.CultureInfo.InvariantCulture).Split('.')[0].Length ;
		if(NumeroCifrePW == 15)
		{
			NumeroCifrePW = 13;
		}
	   }
	   
				foreach(TestoSoldiData cifra in TestoSoldiData.objectList.Values)
				{			
					if(cifra._ID == NumeroCifrePW)
					{
						 // The TestoSoldiData entry whose _ID equals the key supplies the divisor
						 // and unit. If entry 4 had potenzaDivisione 3, a cost of 5000 would read
						 // "- 5 " followed by its nomeMisura and "$". With no matching entry,
						 // TestoCosto keeps its old text.
						 costodavisualizzare =  Costo/Mathf.Pow(10,cifra.potenzaDivisione);	
						 TestoCosto.text = "- "+costodavisualizzare.ToString("F0") + " " + cifra.nomeMisura+"$";
					}
					else
					{
						continue;
					}
				}
	}

    


   
}
