using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Fills the fan-bonus grid with one row for each TifosiData entry, and keeps the fans still to be
/// activated.
/// </summary>
public class TifosiHandler : MonoBehaviour
{
	public static double NumeroTifosi = 0;

	public GameObject TifosiPrefab;

	public UIGrid _GridBonusTifosi;
	public UIScrollView _ScrollTifosi;

	public List<GameObject> ListaTifosi = new List<GameObject>();

	void Start()
	{
		foreach( TifosiData tifosi in TifosiData.objectList.Values)
		{
			GameObject item = PowerUpHandler.CreaRiga(TifosiPrefab, _GridBonusTifosi, _ScrollTifosi, "Tifosi" + tifosi._ID);

			item.GetComponent<GestoreTifosi>().setTifosi(tifosi);

			ListaTifosi.Add(item);
		}

		_GridBonusTifosi.Reposition();
		_ScrollTifosi.ResetPosition();
	}
}
