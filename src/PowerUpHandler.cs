using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Fills the power-up grid with one row for each PowerUpData entry.
/// </summary>
public class PowerUpHandler : MonoBehaviour
{
	public GameObject PowerUpPrefab;

	public UIGrid _GridPowerUp;
	public UIScrollView _ScrollPowerUp;

	public List<GameObject> ListaPowerUp = new List<GameObject>();

	void Start()
	{
		foreach( PowerUpData powerup in PowerUpData.objectList.Values)
		{
			GameObject item = CreaRiga(PowerUpPrefab, _GridPowerUp, _ScrollPowerUp, "PowerUp" + powerup._ID);

			item.GetComponent<GestorePowerUp>().setPowerUp(powerup);

			ListaPowerUp.Add(item);
		}

		_GridPowerUp.Reposition();
		_ScrollPowerUp.ResetPosition();
	}

	/// <summary>
	/// One row made from the prefab under the grid, as InAppHandler makes its items: a drag on the
	/// row scrolls the list.
	/// </summary>
	public static GameObject CreaRiga(GameObject prefab, UIGrid grid, UIScrollView scroll, string nome)
	{
		GameObject item = Instantiate(prefab, Vector3.zero, Quaternion.identity) as GameObject;

		item.transform.parent = grid.transform;
		item.transform.localScale = new Vector3(1, 1, 1);
		item.name = nome;

		item.GetComponent<UIDragScrollView>().scrollView = scroll;

		return item;
	}
}
