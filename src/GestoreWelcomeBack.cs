using UnityEngine;
using System;

/// <summary>
/// Welcomes a returning player with the money earned while away: the seconds since the last save
/// times the per-second rate restored from it.
/// </summary>
public class GestoreWelcomeBack : MonoBehaviour {

	public static bool BoxWecomeVisibile = false;

	public GameObject BoxWelcomeBack;
	public UILabel TestoSoldiGuadagnati;

	private double SoldiGuadagnatiAssenza;

	// Runs before any athlete's Start adds its share to Soldi.guadagnoSec.
	void Start () {
		SoldiGuadagnatiAssenza = (DateTime.Now - SaveGameManager.dataultimoaccesso).TotalSeconds * Soldi.guadagnoSec;
		// The athletes rebuild the rate from zero, so the restored one is not counted twice.
		Soldi.guadagnoSec = 0;

		if (SoldiGuadagnatiAssenza > 0)
		{
			BoxWecomeVisibile = true;
			TestoSoldiGuadagnati.text = "$" + SoldiGuadagnatiAssenza.ToString("F2");
			BoxWelcomeBack.transform.localScale = new Vector3(1, 1, 1);
		}
		else
		{
			BoxWelcomeBack.transform.localScale = Vector3.zero;
		}
	}

	public void Riscuoti()
	{
		Soldi.soldi = Soldi.soldi + SoldiGuadagnatiAssenza;
		Soldi.soldiguadagnatisessione = Soldi.soldiguadagnatisessione + SoldiGuadagnatiAssenza;
		Soldi.soldiguadagnatiTot = Soldi.soldiguadagnatiTot + SoldiGuadagnatiAssenza;
		SoldiGuadagnatiAssenza = 0;

		BoxWecomeVisibile = false;
		BoxWelcomeBack.transform.localScale = Vector3.zero;
	}
}
