/*
 * Drives the rewarded-video button and the one-time promotion button. Update resets the label keys
 * and button sprites every frame from the static KaboomScaricato flag and the ad's availability.
 * AdsClick shows a video tagged "moltiplicatore_soldi" and doubles Soldi.soldi once the listener
 * reports it complete.
 */
using UnityEngine;
using Heyzap;
using System.Collections.Generic;



public class GestoreAds : MonoBehaviour 
{
	/// <summary>
	/// Static, so the claimed state is shared by every instance and outlives scene changes within
	/// the same run.
	/// </summary>
	public static bool KaboomScaricato;

	public GameObject adsBtn;
	public UIButton btnScarica;
	public Sprite srtScaricabile;
	public Sprite srtNonScaricabile;
	public UILabel ScrittaDownload;
	public UILabel TestoAds;
	public UILabel BonusAds;
	// Use this for initialization
	void Start () 
	{
		ScrittaDownload.text = "lbl_download";
	
	}
	
	// Update is called once per frame
	void Update () 
	{
		BonusAds.text = "lbl_bonusAds";
		TestoAds.text = "lbl_AdsText";
		if (!KaboomScaricato)
			btnScarica.normalSprite2D = srtScaricabile;
		if (KaboomScaricato )
			btnScarica.normalSprite2D = srtNonScaricabile;
		if(HZIncentivizedAd.IsAvailable() && !adsBtn.activeInHierarchy)
			adsBtn.SetActive(true);
		// Runs after the two assignments above, so when no ad is available its texts replace the
		// normal ones in the same frame.
		if(!HZIncentivizedAd.IsAvailable())
		{
			adsBtn.SetActive(false);
			TestoAds.text = "lbl_NoAds";
			BonusAds.text = string.Empty;
		}

	
	}

	/// <summary>
	/// Runs only the first time: sets the flag, opens the store page, adds 2 to
	/// Soldi.MoltiplicatoreAltreApp and records an analytics event. Later taps do nothing.
	/// </summary>
	public void AttivazioneBonusKaboom()
	{
        if (!KaboomScaricato)
        {
            KaboomScaricato = true;
        
														
				Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.kaboom");
				Soldi.MoltiplicatoreAltreApp = Soldi.MoltiplicatoreAltreApp + 2;
			 
				 
			 
				ScrittaDownload.text  = "lbl_scaricato";
				
				
			 
			
			 
		

				UnityEngine.Analytics.Analytics.CustomEvent("tastoKaboom", new Dictionary<string, object>
					{
					{"", ""}
					}
				  );
	     }

			
						
					}
	



	
	public void AdsClick()
	{
	if (HZIncentivizedAd.IsAvailable ()) {

			adsBtn.SetActive (false);
			// Requests the next ad before showing this one, so a new video can load while the
			// player watches.
			HZIncentivizedAd.Fetch ("moltiplicatore_soldi");

			HZIncentivizedShowOptions showOptions = new HZIncentivizedShowOptions ();
			showOptions.Tag = "moltiplicatore_soldi";

					HZIncentivizedAd.ShowWithOptions (showOptions);
					HZIncentivizedAd.AdDisplayListener adListener = delegate (string adState, string adTag) {
				if (adState.Equals ("incentivized_result_complete"))
					CloseVideo (true);
				if (adState.Equals ("incentivized_result_incomplete"))

						CloseVideo (false);
							};
					HZIncentivizedAd.SetDisplayListener (adListener);
				 }



			else{

		Debug.Log("non c'è ads");


			}
	
				
				
							}
	
	/// <summary>
	/// Doubles the current money when the video was watched to the end. An incomplete view changes
	/// nothing.
	/// </summary>
	private void CloseVideo (bool visto)
	{
		if (visto == true) {
			Soldi.soldi = Soldi.soldi*2;
				
						} else {
		
						}
			

				}
	
		
				

					}
