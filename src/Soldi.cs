using UnityEngine;

/// <summary>
/// Money and the multipliers of the payout, shared as statics; every multiplier starts at 1, since
/// each one is a factor of the payout.
/// </summary>
public class Soldi : MonoBehaviour {

	public static double soldi = 0;
	public static double soldiguadagnatisessione = 0;
	public static double soldiguadagnatiTot = 0;
	public static double guadagnoSec = 0;
	public static double numeroTifosiAttivato = 0;

	public static int MoltiplicatoreInApp = 1;
	public static int MoltiplicatoreTeam = 1;
	public static int MoltiplicatoreAltreApp = 1;
	public static int numeroBonusTifosi = 0;
	// Levels bought by one tap of an athlete's button: 1, 10 or 100.
	public static int MoltiplicatoreAcquistiAbilitato = 1;

	public UILabel TestoSoldi;
	public UILabel TestoMoltiplicatoreAcquisti;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		TestoSoldi.text = "$" + soldi.ToString("F2");
		TestoMoltiplicatoreAcquisti.text = "x" + MoltiplicatoreAcquistiAbilitato;
	}

	public void CambiaMoltiplicatoreAcquisti()
	{
		if (MoltiplicatoreAcquistiAbilitato == 1)
			MoltiplicatoreAcquistiAbilitato = 10;
		else if (MoltiplicatoreAcquistiAbilitato == 10)
			MoltiplicatoreAcquistiAbilitato = 100;
		else
			MoltiplicatoreAcquistiAbilitato = 1;
	}
}
