using UnityEngine;

/// <summary>
/// Shows the tutorial box to a new player until it is closed; a loaded save overwrites PrimoAccesso.
/// </summary>
public class GestioneTutorial : MonoBehaviour {

	public static bool PrimoAccesso = true;

	public GameObject BoxTutorial;

	// Update is called once per frame
	void Update () {
		if (PrimoAccesso)
			BoxTutorial.transform.localScale = new Vector3(1, 1, 1);
		else
			BoxTutorial.transform.localScale = Vector3.zero;
	}

	public void ChiudiTutorial()
	{
		PrimoAccesso = false;
	}
}
