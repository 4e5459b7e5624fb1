using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Fills the trophies grid with one row for each TrofeiData entry; the athletes' level-up methods
/// look their trophies up in ListaTrofei.
/// </summary>
public class TrofeiHandler : MonoBehaviour
{
	public static TrofeiHandler Instance;

	public GameObject TrofeoPrefab;

	public UIGrid _GridTrofei;
	public UIScrollView _ScrollTrofei;

	public List<GameObject> ListaTrofei = new List<GameObject>();

	void Start()
	{
		Instance = this;

		foreach( TrofeiData trofeo in TrofeiData.objectList.Values)
		{
			GameObject item = PowerUpHandler.CreaRiga(TrofeoPrefab, _GridTrofei, _ScrollTrofei, "Trofeo" + trofeo._ID);

			item.GetComponent<GestoreTrofeiLivelli>().setTrofeiLivello(trofeo);

			ListaTrofei.Add(item);
		}

		_GridTrofei.Reposition();
		_ScrollTrofei.ResetPosition();
	}
}
