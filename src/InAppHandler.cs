/*
 * Fills the shop grid at Start with one prefab per InAppData. Each item gets its data through
 * GestoreInApp.setInApp and is wired for drag scrolling. Afterwards the grid is laid out and the
 * scroll position reset.
 */
using UnityEngine;
using System.Collections.Generic;

public class InAppHandler : MonoBehaviour
{
	
	
	public GameObject InappPrefab;
	
	public UIGrid _GridShop;
	public UIScrollView _ScrollInApp;
	
	public List<GameObject> ListaInApp = new List<GameObject>();
	
	void Start()
	{
		
		foreach( InAppData Inapp in InAppData.objectList.Values)
		{		
				
			GameObject item = Instantiate(InappPrefab, Vector3.zero, Quaternion.identity) as GameObject;
			
			item.transform.parent = _GridShop.transform;
			item.transform.localScale = new Vector3(1, 1, 1);
			item.name = "InApp" + Inapp._ID;
			
			item.GetComponent<UIDragScrollView>().scrollView = _ScrollInApp;
			
			item.GetComponent<GestoreInApp>().setInApp(Inapp);
			
			ListaInApp.Add(item);
		}
		
		// Runs once after all items are added, so the grid lays them out together.
		_GridShop.Reposition();
		_ScrollInApp.ResetPosition();
	}
	
	void Update()
	{

		
	}
	
	
}
