/*
 * Builds the player list. Start creates one prefab per AtletaData under the grid and keeps each in
 * ListaGiocatori, which the power-up and fans rows search when applying bonuses. Update hides the
 * grid by scaling it to zero during the tutorial or while the welcome-back box is shown.
 */
using UnityEngine;
using System.Collections.Generic;

public class GiocoHandler : MonoBehaviour
{
	public static GiocoHandler Instance;
	
	public GameObject CalciatorePrefab;
	
	public UIGrid _Grid;
	public UIScrollView _Scroll;
	
	public List<GameObject> ListaGiocatori = new List<GameObject>();
	
	void Start()
	{
		// Instance stays null until this Start runs, so scripts reading it earlier find it null.
		Instance = this;
		
		foreach( AtletaData atleta in AtletaData.objectList.Values)
		{		
				
			GameObject calciatore = Instantiate(CalciatorePrefab, Vector3.zero, Quaternion.identity) as GameObject;
			
			calciatore.transform.parent = _Grid.transform;
			// Scale is reset after parenting so each row keeps unit size under the grid.
			calciatore.transform.localScale = new Vector3(1, 1, 1);
			calciatore.name = "Giocatore" + atleta._ID;
		
			
			calciatore.GetComponent<CalciatoreHandler>().setAtleta(atleta);
						
			
			calciatore.GetComponent<UIDragScrollView>().scrollView = _Scroll;
			
			ListaGiocatori.Add(calciatore);
		}
		
		_Grid.Reposition();
		_Scroll.ResetPosition();
	}
	
	void Update()
	{
		
		if (GestioneTutorial.PrimoAccesso || GestoreWelcomeBack.BoxWecomeVisibile )
		{
			_Grid.gameObject.transform.localScale=Vector3.zero;
		}
		else
		{
			_Grid.gameObject.transform.localScale=new Vector3(1,1,1);
			}
		
	}
	
	
}
