/*
 * Shows one trophy row: the level needed to unlock it, its type text and its bonus.
 * setTrofeiLivello stores the TrofeiData and takes the unlock level from the AtletaData with the
 * same _ID, falling back to limiteTrofeo1 when that level is 0. Start and Update both read _data,
 * so setTrofeiLivello must run before them.
 */
using UnityEngine;

public class GestoreTrofeiLivelli : MonoBehaviour {
	
	public int limiteTrofeo1;
	public float limiteTrofeo;
	private float BonusTrofeo1;
	private float BonusTrofeo2;
	private float BonusAttivo;
	
	public UILabel TestoLimiteLivello;
	public UILabel TestoNome;
	public UILabel TestoTrofeo;
	public UILabel TestoBonusTrofeo;	
	public UILabel TestoTipoTrofeo;
	
	public UI2DSprite iconaTrofeo;
	
	public TrofeiData _data;
	// Use this for initialization
	void Start () {
		
		if(limiteTrofeo==0)
		{
		limiteTrofeo=limiteTrofeo1;
		TestoLimiteLivello.text=""+limiteTrofeo;
		}
		
		// The row is treated as a time trophy when the shown level matches either limit in the
		// data. Otherwise it shows the multiplier type text.
		if(TestoLimiteLivello.text==_data.limiteTrofeo1.ToString() || TestoLimiteLivello.text==_data.limiteTrofeo2.ToString())
		{
		TestoTipoTrofeo.text= _data.TestoTrofeoTempo;
		
		TestoBonusTrofeo.text=""+_data.BonusTrofeoTempo1;
		TestoTrofeo.text=""+_data.testoTrofeo;
		}else
		{
			TestoTipoTrofeo.text= _data.testoBonusTrofeoMoltiplicatore;
		}
		
	}
	
	// Update is called once per frame
	void Update () {
		
		// The label is rebuilt from _data.testoLimiteTrofeo every frame. A value of "0" falls back
		// to limiteTrofeo, and only a match with limiteTrofeo1 re-applies the time-trophy texts.
		TestoLimiteLivello.text = _data.testoLimiteTrofeo;
		if (TestoLimiteLivello.text == "0")
		{
			TestoLimiteLivello.text=""+limiteTrofeo;
		}
		if(TestoLimiteLivello.text==_data.limiteTrofeo1.ToString())
		{
		TestoTipoTrofeo.text= _data.TestoTrofeoTempo;	
		TestoBonusTrofeo.text=""+_data.BonusTrofeoTempo1;
		TestoTrofeo.text=""+_data.testoTrofeo;
		}
		
	}
	
	public void setTrofeiLivello(TrofeiData dataDaSettare)
	{
		_data= dataDaSettare;
		
		limiteTrofeo1=dataDaSettare.limiteTrofeo1;
		BonusTrofeo2 =dataDaSettare.BonusTrofeo2;
		BonusTrofeo1 = dataDaSettare.BonusTrofeo1;
		BonusAttivo = BonusTrofeo1;
		
		TestoTipoTrofeo.text= dataDaSettare.TestoTrofeoTempo;
		
		 TestoBonusTrofeo.text=""+dataDaSettare.BonusTrofeoTempo1;
		
		foreach(AtletaData atleta in AtletaData.objectList.Values)
		{
			if(dataDaSettare._ID ==atleta._ID)
			{
				limiteTrofeo=atleta.livellotrofeidasbloccare;
				// Writing the level into _data.testoLimiteTrofeo makes Update display it from then
				// on.
				_data.testoLimiteTrofeo=""+limiteTrofeo;
				TestoLimiteLivello.text=""+limiteTrofeo;
			}
		}
		if(limiteTrofeo==0)
		{
			limiteTrofeo=limiteTrofeo1;
		}
		TestoLimiteLivello.text=""+limiteTrofeo;
		TestoTrofeo.text=""+dataDaSettare.testoTrofeo;

		
		iconaTrofeo.sprite2D = Resources.Load<Sprite>("IconAtleti/"+dataDaSettare.iconaTrofeo);
	}
}
