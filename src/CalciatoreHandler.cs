/*
 * Runs one athlete card in an idle income game: the athlete earns money on a repeating timer,
 * sells level-ups one, ten or a hundred at a time, and applies trophy bonuses tied to level.
 * setAtleta loads an AtletaData record and sets isReady. From then on Update recomputes prices and
 * income every frame, ticks the cycle timer and pays out through CicloGuadagno when the timer runs
 * out. LevelUp uses the shared Soldi.MoltiplicatoreAcquistiAbilitato to pick a purchase method;
 * each purchase charges CostoAtletaTasto, raises the level and scans TrofeiHandler's trophy list
 * for tiers the new level reaches. Unlocked tiers are queued, and Update hands them one per frame
 * to the InfoHandler found by name in Start.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

/// <summary>
/// Keeps two copies of the level: the public livelloAtleta field and _data.LivelloAtleta. The
/// purchase methods update both; cost formulas read the field, while income formulas read the data
/// object.
/// </summary>
public class CalciatoreHandler : MonoBehaviour 
{
		/// <summary>
		/// Base income and base cost are both scaled by 10 raised to PotenzaAtleta, so one exponent
		/// sets the magnitude of an athlete; for example base income 3 with power 2 pays 300 per
		/// level before multipliers.
		/// </summary>
		private int GuadagnoBaseAtleta;
		public int livelloAtleta;
		/// <summary>
		/// Payout credited each time the cycle timer expires: GuadagnoPreTifosi plus a percentage
		/// of it equal to Soldi.numeroBonusTifosi times Soldi.numeroTifosiAttivato.
		/// </summary>
		private double GuadagnoAtleta;
		/// <summary>
		/// Product of base income, 10^PotenzaAtleta, level and every bonus multiplier. A single
		/// zero factor makes the whole product zero, which is why setAtleta replaces several zero
		/// multipliers with 1.
		/// </summary>
		private double GuadagnoPreTifosi;
		private float PotenzaAtleta;
		/// <summary>
		/// Ratio between the prices of consecutive levels: level n costs CostoBaseAtleta ×
		/// 10^PotenzaAtleta × CoefficenteAtleta^n.
		/// </summary>
		private float CoefficenteAtleta;
		/// <summary>
		/// Base price of level 0 before the 10^PotenzaAtleta scale; it is also the first term of
		/// each bulk-price sum.
		/// </summary>
		private float CostoBaseAtleta;
		/// <summary>
		/// Copied from the data object in setAtleta and read only there, for the provisional
		/// payout; the per-frame formulas read _data.AtletaBonusPowerUp directly.
		/// </summary>
		public float MoltiplicatorePowerUp;
		public float MoltiplicatoreTifosi;
		public float MoltiplicatoreTrofei;
		/// <summary>
		/// Divisor applied to every price that is shown and charged at level 1 and above. setAtleta
		/// turns a stored 0 into 1 so that a missing value does not divide prices by zero.
		/// </summary>
		public float BonusRiduzioneCosto;
		public float limitelivelloTrofeo;
		/// <summary>
		/// Divides the base cycle length, so a value of 2 halves every income cycle. Each trophy
		/// tier multiplies it by that tier's BonusTrofeoTempo factor, and Update saves it back to
		/// the data object.
		/// </summary>
		public float BonusTempoTrofeo;
		/// <summary>
		/// Price of the next single level before BonusRiduzioneCosto; it is recomputed from
		/// livelloAtleta after each purchase.
		/// </summary>
		public double CostoAtleta;
		private float TempoInizialeG1;
		/// <summary>
		/// Both buttons get their normalSprite2D swapped in Update between affordable and
		/// unaffordable art.
		/// </summary>
		public UIButton TastoAtleta;
		public UIButton BoxCostoLevelUp;

		/// <summary>
		/// First-in, first-out queue of trophy unlocks waiting for the info panel; purchases append
		/// to it and Update removes at most one entry per frame.
		/// </summary>
		private List<PowerUpInfo> TrofeiSbloccatiPerAnimazione = new List<PowerUpInfo>();

		public UILabel TestoLevelUp;
		public UILabel TestoGuadagno;
		public UILabel TestoTimer;
		public UILabel TestoLivello;
		public UILabel TestoNomeAtleta;
		public UILabel TestoRendiAttivo;
		public UILabel TestoNomeRendiAttivo;
		/// <summary>
		/// Seconds left in the current income cycle. It counts down in Update, and when a trophy
		/// raises BonusTempoTrofeo it is divided by the same factor, so the running countdown
		/// shrinks in proportion.
		/// </summary>
		private float TempoCicloGuadagno;
		/// <summary>
		/// Base cycle length taken from the data's TempoInizialeAtleta; the effective length is
		/// this value divided by BonusTempoTrofeo.
		/// </summary>
		private float TempoCicloGuadagnoMax;
		/// <summary>
		/// Digit count of the last amount formatted, used as the key into TestoSoldiData; the
		/// income and cost text methods share it as scratch.
		/// </summary>
		private int NumeroCifre;
		/// <summary>
		/// Static, so every handler writes the same slot, and it holds whichever amount was
		/// formatted last.
		/// </summary>
		public static double Costodavisualizzare;
		public static double Guadagnodavisualizzare;
		public UI2DSprite iconaAtleta;
		public UI2DSprite TimeFiller;
		public UI2DSprite levelFiller;
		/// <summary>
		/// Upper and lower level bounds of the progress bar. fillAmount is (level − lower) / (upper
		/// − lower); each trophy unlock moves the old upper bound down to lower and puts the next
		/// tier's limit in upper.
		/// </summary>
		public float limitelivelloFiller;
		public float limitelivelloFillerVecchio;
		public int limitelivello1;
		public float bonuslivello;
		public GameObject Blocco;
		/// <summary>
		/// Shown while the athlete's level is 0 and hidden once the athlete is bought.
		/// </summary>
		public GameObject BoxNonAttivo;
		/// <summary>
		/// These two boxes replace each other on the inactive card, depending on whether the
		/// balance covers the first-level price.
		/// </summary>
		public GameObject BoxAtletaComprabile;
		public GameObject BoxAtletaNonComprabile;
		public GameObject AnimazioneFiller;
		public GameObject AnimazioneInfo;
		public AtletaData _data;
		public TrofeiData _datatrofeo;
		public Sprite srtAtletaPotenziabile;
		public Sprite srtAtletaNonPotenziabile;
		public Sprite BoxLevelUpComprabile;
		public Sprite BoxLevelUpNonComprabile;
		/// <summary>
		/// Remaining cycle time as a TimeSpan, used only to split it into hours, minutes and
		/// seconds for the timer label.
		/// </summary>
		private TimeSpan TempoGuadagno;
		/// <summary>
		/// Scratch level counter for the bulk-price loops; it is reset to livelloAtleta before each
		/// loop.
		/// </summary>
		public int livellopartenza;
		/// <summary>
		/// Total price of the next 10 levels, summed level by level; CostoAtleta100 does the same
		/// for 100 levels.
		/// </summary>
		public double CostoAtleta10;
		public double CostoAtleta100;
		/// <summary>
		/// Price shown on the button and charged by the purchase methods. At level 0 it is the
		/// unreduced first-level price; otherwise it is the single, ×10 or ×100 cost divided by
		/// BonusRiduzioneCosto, chosen by Update from the purchase mode.
		/// </summary>
		public double CostoAtletaTasto;
		/// <summary>
		/// This athlete's share of Soldi.guadagnoSec, kept so that Update can subtract the old
		/// share before adding the new one.
		/// </summary>
		public double GuadagnoAtletaXsec;
		public bool calcola10;
		public bool calcola100;
		/// <summary>
		/// False until setAtleta has loaded data; until then Update skips all athlete logic except
		/// the trophy queue.
		/// </summary>
		bool isReady = false;



		/// <summary>
		/// Runs once when the component starts. It reads fields that setAtleta fills, adds this
		/// athlete's per-second rate to the global total and precomputes the bulk prices; once
		/// isReady is set, Update recomputes all of these every frame.
		/// </summary>
		void Start () 
		{
				// Hidden by zero scale; Update shows it at scale 1 when a cycle is about to end.
				AnimazioneFiller.gameObject.transform.localScale = Vector3.zero;
				
				
				// Example: base 1, power 0, level 10 and every multiplier 1 give 10. With
				// numeroBonusTifosi 5 and numeroTifosiAttivato 2, the next line adds 10/100 × 5 ×
				// 2 = 1, for a payout of 11.
				GuadagnoPreTifosi = GuadagnoBaseAtleta * Mathf.Pow (10, PotenzaAtleta) * _data.LivelloAtleta * _data.AtletaBonusPowerUp * _data.AtletaBonusTrofeo * Soldi.MoltiplicatoreTeam * Soldi.MoltiplicatoreInApp * _data.AtletaBonusTifosi * Soldi.MoltiplicatoreAltreApp;
				GuadagnoAtleta = GuadagnoPreTifosi + ((GuadagnoPreTifosi / 100) * Soldi.numeroBonusTifosi * Soldi.numeroTifosiAttivato);
				// The per-second rate is the payout divided by the effective cycle length. For
				// example, 11 over a 3 second base cycle with BonusTempoTrofeo 2 (a 1.5 second
				// cycle) gives about 7.33 per second.
				GuadagnoAtletaXsec = GuadagnoAtleta / (TempoCicloGuadagnoMax / BonusTempoTrofeo);
				Soldi.guadagnoSec = Soldi.guadagnoSec + GuadagnoAtletaXsec;

				// Single-level price at the current level: the base scaled by 10^PotenzaAtleta and
				// by CoefficenteAtleta^level.
				CostoAtleta = CostoBaseAtleta * Mathf.Pow (10, PotenzaAtleta) * Math.Pow(CoefficenteAtleta, livelloAtleta);

				// Looked up by name so that the trophy queue in Update can reach the panel's
				// InfoHandler; this replaces any inspector value.
				AnimazioneInfo = GameObject.Find ("pnl_InfoHandler");

				livellopartenza = livelloAtleta;
				// Sums the prices of levels L through L+9 as a geometric series. With base 4,
				// power 0, coefficient 1.07 and L = 0 the terms are 4, 4.28, 4.58 and so on, for a
				// total of about 55.27. The loop adds onto the field's current value.
				for (int i=1; i<=10; i++)
				{		
						CostoAtleta10 = CostoAtleta10 + (CostoBaseAtleta * Mathf.Pow (10, PotenzaAtleta) * Math.Pow (CoefficenteAtleta, livellopartenza));
						livellopartenza = livellopartenza + 1;            
				}

				livellopartenza = livelloAtleta;
				// Same sum taken over 100 levels, for the ×100 purchase mode.
				for (int i=1; i<=100; i++)
				{		
						CostoAtleta100 = CostoAtleta100 + (CostoBaseAtleta * Mathf.Pow (10, PotenzaAtleta) * Math.Pow (CoefficenteAtleta, livellopartenza));
						livellopartenza = livellopartenza + 1;            
				}
		}


		/// <summary>
		/// Per-frame driver: it refreshes prices and button state, keeps this athlete's share of
		/// the global per-second income current, runs the income countdown and feeds queued trophy
		/// unlocks to the info panel.
		/// </summary>
		void Update () 
		{
				if (isReady == true)
				{
						// Stores the current progress-bar target in the data object every frame,
						// so that setAtleta can restore it from livellotrofeidasbloccare.
						_data.livellotrofeidasbloccare = limitelivelloFiller;

						TestoLivello.text = "" + _data.LivelloAtleta;
						// Level 0 means the athlete has not been bought yet. The inactive box
						// shows the price of the first level, CostoBaseAtleta × 10^PotenzaAtleta,
						// and no timer runs.
						if (_data.LivelloAtleta == 0)
						{
								BoxNonAttivo.SetActive(true);
								// Syncs the field from the data object so that LevelUp sees level
								// 0 and buys exactly one level.
								livelloAtleta = _data.LivelloAtleta;
								livellopartenza = livelloAtleta;
								CostoAtleta = CostoBaseAtleta * Mathf.Pow (10, PotenzaAtleta);
								CostoAtletaTasto = CostoAtleta;
								// The bulk totals are zeroed here because LevelUp buys only a
								// single level while the athlete is at level 0.
								CostoAtleta10 = 0;
								CostoAtleta100 = 0;
								TestoCostodaVisualizzare();
								// These two complementary checks pick which of the two boxes is
								// active.
								if (Soldi.soldi >= CostoAtleta)
								{
										BoxAtletaComprabile.SetActive(true);
										BoxAtletaNonComprabile.SetActive(false);
								}
								if (Soldi.soldi < CostoAtleta)
								{
										BoxAtletaComprabile.SetActive(false);
										BoxAtletaNonComprabile.SetActive(true);
								}
						}


						if (_data.LivelloAtleta > 0)
						{
								BoxNonAttivo.SetActive(false);

								// The purchase mode comes from the shared
								// Soldi.MoltiplicatoreAcquistiAbilitato. For a value other than 1,
								// 10 or 100, CostoAtletaTasto keeps its previous price.
								if (Soldi.MoltiplicatoreAcquistiAbilitato == 1)
								{
										// The ×1 mode charges the single-level price less the
										// reduction; a price of 100 with BonusRiduzioneCosto 2
										// charges 50.
										CostoAtletaTasto = CostoAtleta / BonusRiduzioneCosto;
								}
				
								if (Soldi.MoltiplicatoreAcquistiAbilitato == 10)
								{
										// Reset to zero before summing, so the total describes the
										// next 10 levels from the current level rather than
										// growing from frame to frame.
										CostoAtleta10 = 0;
										livellopartenza = livelloAtleta;
										for (int i=1; i<=10; i++)
										{		
												CostoAtleta10 = CostoAtleta10 + (CostoBaseAtleta * Mathf.Pow (10, PotenzaAtleta) * Math.Pow (CoefficenteAtleta, livellopartenza));
												livellopartenza = livellopartenza + 1;            
										}
										// The reduction is applied once, to the whole ten-level
										// sum.
										CostoAtletaTasto = CostoAtleta10 / BonusRiduzioneCosto;
								}
				
								if (Soldi.MoltiplicatoreAcquistiAbilitato == 100)
								{
										CostoAtleta100 = 0;
										livellopartenza = livelloAtleta;
										for (int i=1; i<=100; i++)
										{		
												CostoAtleta100 = CostoAtleta100 + (CostoBaseAtleta * Mathf.Pow (10, PotenzaAtleta) * Math.Pow (CoefficenteAtleta, livellopartenza));
												livellopartenza = livellopartenza + 1;            
										}
										CostoAtletaTasto = CostoAtleta100 / BonusRiduzioneCosto;
								}

								TestoCostodaVisualizzare();
				
								// The button art follows whether the balance covers the price
								// actually charged in the current mode, not just the single-level
								// price.
								if (Soldi.soldi >= CostoAtletaTasto)
								{
										TastoAtleta.normalSprite2D = srtAtletaPotenziabile;
										BoxCostoLevelUp.normalSprite2D = BoxLevelUpComprabile;
								}
								if (Soldi.soldi < CostoAtletaTasto)
								{
										TastoAtleta.normalSprite2D = srtAtletaNonPotenziabile;
										BoxCostoLevelUp.normalSprite2D = BoxLevelUpNonComprabile;
								}

								// Removes last frame's share before adding the freshly computed
								// one, so Soldi.guadagnoSec counts this athlete once even as level
								// and multipliers change.
								Soldi.guadagnoSec = Soldi.guadagnoSec - GuadagnoAtletaXsec;

								// Full payout product, including the data object's
								// AtletaBonusTifosi. It is recomputed every frame, so changes to
								// the global Soldi multipliers show up without a purchase.
								GuadagnoPreTifosi = GuadagnoBaseAtleta * Mathf.Pow (10, PotenzaAtleta) * _data.LivelloAtleta * _data.AtletaBonusPowerUp * _data.AtletaBonusTrofeo * Soldi.MoltiplicatoreTeam * Soldi.MoltiplicatoreInApp * _data.AtletaBonusTifosi * Soldi.MoltiplicatoreAltreApp;
								GuadagnoAtleta = GuadagnoPreTifosi + ((GuadagnoPreTifosi/100) * Soldi.numeroBonusTifosi * Soldi.numeroTifosiAttivato);
				
								GuadagnoAtletaXsec = GuadagnoAtleta / (TempoCicloGuadagnoMax / BonusTempoTrofeo);
				
								Soldi.guadagnoSec = Soldi.guadagnoSec + GuadagnoAtletaXsec;
				
								// The time bonus raised by trophies and the cost cut bought with
								// power-ups are stored back into the data object, so setAtleta can
								// restore them later.
								_data.bonusTempoSbloccato = BonusTempoTrofeo;
								// Cast to int, so a fractional reduction such as 1.5 is stored as
								// 1.
								_data.bonusRiduzioneCosto = (int)BonusRiduzioneCosto;
				
								TestoGuadagnodavisualizzare();

								// Shows the field copy of the level, which the purchase methods
								// keep equal to the data object's level.
								TestoLivello.text = ""+ livelloAtleta;
				
								_data.livellotrofeidasbloccare = limitelivelloFiller;
				
								// Countdown in real seconds, reduced by the time of each frame.
								TempoCicloGuadagno -= Time.deltaTime;
								
								TempoGuadagno = TimeSpan.FromSeconds(TempoCicloGuadagno);
								
								// Formatted as HH:MM:SS; for example, a remainder of 75.4 seconds
								// shows 00:01:15.
								TestoTimer.text = string.Format("{0:D2}:{1:D2}:{2:D2}", TempoGuadagno.Hours, TempoGuadagno.Minutes, TempoGuadagno.Seconds);

								// Fraction of the effective cycle already elapsed. With a 3 second
								// base cycle, bonus 1 and 0.75 seconds left, the fill is 1 −
								// 0.75/3 = 0.75.
								TimeFiller.fillAmount = 1 - TempoCicloGuadagno/ (TempoCicloGuadagnoMax / BonusTempoTrofeo);

								// Within the last 0.2 seconds the bar is forced full and the fill
								// animation is shown at scale 1.
								if(TempoCicloGuadagno <0.2f)
								{
										TimeFiller.fillAmount = 1;
										AnimazioneFiller.gameObject.transform.localScale = new Vector3(1,1,1);
								}

								// Cycle over: the payout is recomputed with the current
								// multipliers and credited, then the timer restarts at the
								// effective length. Any negative leftover time is not carried into
								// the next cycle.
								if (TempoCicloGuadagno <0 )
								{	
										GuadagnoPreTifosi = GuadagnoBaseAtleta * Mathf.Pow (10, PotenzaAtleta) * _data.LivelloAtleta * _data.AtletaBonusPowerUp * _data.AtletaBonusTrofeo * Soldi.MoltiplicatoreTeam * Soldi.MoltiplicatoreInApp * _data.AtletaBonusTifosi * Soldi.MoltiplicatoreAltreApp;
										GuadagnoAtleta = GuadagnoPreTifosi + ((GuadagnoPreTifosi/100) * Soldi.numeroBonusTifosi * Soldi.numeroTifosiAttivato);
										CicloGuadagno();
										// The restart length follows the current BonusTempoTrofeo,
										// so a trophy earned mid-cycle also shortens every later
										// cycle.
										TempoCicloGuadagno = TempoCicloGuadagnoMax / BonusTempoTrofeo;
								}
						}
				}

				// Runs even before setAtleta. One unlock is shown per frame, and only while the
				// panel reports it is ready, so the rest wait in order.
				if (TrofeiSbloccatiPerAnimazione.Count > 0 && AnimazioneInfo.GetComponent<InfoHandler>().isReadyForAnimation)
				{
						PowerUpInfo powerup = TrofeiSbloccatiPerAnimazione[0];
						TrofeiSbloccatiPerAnimazione.RemoveAt(0);
						AnimazioneInfo.GetComponent<InfoHandler>().SetAnimation("lbl_troph_unlock", powerup.EffectText, powerup.effectPower, powerup.targhet);
				}
		}

		/// <summary>
		/// Button entry point. At level 0 it buys one level whatever the purchase mode, matching
		/// the first-level price that Update shows. Otherwise the mode value 1, 10 or 100 picks the
		/// purchase method, and any other value buys nothing.
		/// </summary>
		public void LevelUp()
		{
						if (livelloAtleta == 0)
						{
								AumentaLivelloX1();
						}
						else
						{
								if (Soldi.MoltiplicatoreAcquistiAbilitato == 1)
								{
										AumentaLivelloX1();
								}
				
								if (Soldi.MoltiplicatoreAcquistiAbilitato == 10)
								{
										AumentalivelloX10();
								}
				
								if (Soldi.MoltiplicatoreAcquistiAbilitato == 100)
								{

										AumentalivelloX100();
								}
						}
		}

		/// <summary>
		/// Binds the handler to an athlete record. It copies the pricing and income constants,
		/// restores saved bonuses, replaces zero multipliers with 1, sets up the timer and progress
		/// bar, and fills the labels and icon. It sets isReady last, so Update starts working only
		/// after every field it reads has been filled.
		/// </summary>
		public void setAtleta(AtletaData atletaData)

		{
				_data = atletaData;
				
				CoefficenteAtleta = atletaData.CoefficenteAtleta;
				GuadagnoBaseAtleta = atletaData.GuadagnoBaseAtleta;
				PotenzaAtleta = atletaData.PotenzaGuadagnoCosto;
				CostoBaseAtleta = atletaData.CostoBaseAtleta;
				
				// Starting price for level 0, since CoefficenteAtleta^0 is 1; Update replaces it
				// each frame.
				CostoAtleta = atletaData.CostoBaseAtleta * Mathf.Pow (10, PotenzaAtleta);
		
				CostoAtletaTasto = CostoAtleta;
				
				livelloAtleta = atletaData.LivelloAtleta;
				
				// Temporarily holds the base cycle length; it becomes TempoCicloGuadagnoMax
				// further down.
				TempoCicloGuadagno = atletaData.TempoInizialeAtleta;
				
				TestoTimer.text = "";
				
				MoltiplicatorePowerUp = atletaData.AtletaBonusPowerUp;
				
				// Defaults the data object's multiplier to 1, so the income formulas that read
				// _data.AtletaBonusPowerUp do not become zero; the field keeps the value that was
				// read.
				if (MoltiplicatorePowerUp == 0) 
				{
						atletaData.AtletaBonusPowerUp = 1;
				}
				
				MoltiplicatoreTrofei = atletaData.AtletaBonusTrofeo;
				
				// Same default for the trophy multiplier, which later purchases multiply further.
				if (atletaData.AtletaBonusTrofeo == 0) 
				{
						atletaData.AtletaBonusTrofeo = 1;
				}
		
				MoltiplicatoreTifosi = atletaData.AtletaBonusTifosi;

				BonusRiduzioneCosto = atletaData.bonusRiduzioneCosto;
				
				// A stored 0 means no reduction; dividing prices by 1 leaves them unchanged.
				if (BonusRiduzioneCosto == 0) 
				{
						BonusRiduzioneCosto = 1;
				}
				
				BonusTempoTrofeo = atletaData.bonusTempoSbloccato;
				
				// Same default for the time bonus, which divides the cycle length.
				if (BonusTempoTrofeo == 0) 
				{
						BonusTempoTrofeo = 1;
				}
				
				limitelivelloFiller = atletaData.livellotrofeidasbloccare;
				
				// Without a saved value, the progress bar targets level 25.
				if (limitelivelloFiller == 0) 
				{
						limitelivelloFiller = 25;
				}

				limitelivelloTrofeo = limitelivelloFiller;
				limitelivelloFillerVecchio = 0;

				// Example: level 10 with bounds 0 and 25 fills 10/25 = 0.4 of the bar.
				levelFiller.fillAmount = 0 + (_data.LivelloAtleta - limitelivelloFillerVecchio) / (limitelivelloFiller - limitelivelloFillerVecchio);
		
				// These global multipliers are shared with other handlers, and a zero would zero
				// every athlete's income.
				if (Soldi.MoltiplicatoreTeam == 0)
				{
						Soldi.MoltiplicatoreTeam = 1;
				}
				
				if (Soldi.MoltiplicatoreInApp == 0)
				{
						Soldi.MoltiplicatoreInApp = 1;
				}
				
				// The effective cycle is the base length divided by the bonus: a 6 second base
				// with BonusTempoTrofeo 2 counts down 3 seconds.
				TempoCicloGuadagnoMax = TempoCicloGuadagno;
				TempoCicloGuadagno = TempoCicloGuadagnoMax / BonusTempoTrofeo;
				
				// Provisional payout without the 10^PotenzaAtleta factor or the global
				// multipliers, used only for the first labels; once the level is above 0, Update
				// recomputes the full product on the next frame.
				GuadagnoAtleta = atletaData.GuadagnoBaseAtleta * atletaData.LivelloAtleta * MoltiplicatorePowerUp;
				TestoGuadagnodavisualizzare();
				TestoCostodaVisualizzare();
				TestoNomeAtleta.text = "" + atletaData.nomeAtleta;
				TestoNomeRendiAttivo.text = "" + atletaData.nomeAtleta;
				
				// The icon sprite is loaded by name from the IconAtleti folder under Resources.
				iconaAtleta.sprite2D = Resources.Load<Sprite>("IconAtleti/"+atletaData.iconaAtleta);
				isReady = true;
		}

		/// <summary>
		/// Credits one cycle's payout to the current balance and to the session and all-time
		/// earnings counters, all of which are static fields in Soldi.
		/// </summary>
		public void CicloGuadagno()
		{
				Soldi.soldi = Soldi.soldi + GuadagnoAtleta;
				Soldi.soldiguadagnatisessione = Soldi.soldiguadagnatisessione + GuadagnoAtleta;
				Soldi.soldiguadagnatiTot = Soldi.soldiguadagnatiTot + GuadagnoAtleta;
		}
	

		/// <summary>
		/// Formats GuadagnoAtleta in a short unit form. It finds the digit count, looks up the
		/// TestoSoldiData entry whose _ID equals that count, divides by 10^potenzaDivisione, and
		/// prints two decimals followed by the entry's nomeMisura. If no entry matches, the label
		/// keeps its previous text.
		/// </summary>
		public void TestoGuadagnodavisualizzare()
		{
				// Large doubles print in exponent form, such as 1.5E+20; the text after '+' is the
				// exponent, 20, which is used as the digit count.
				if(GuadagnoAtleta.ToString().Split('+').Length >1)
				{
						NumeroCifre = int.Parse (GuadagnoAtleta.ToString().Split('+')[1]);
				}
				else
				{
						// Otherwise the digit count is the length of the integer part in invariant
						// culture, so 1234567.8 gives 7.
						NumeroCifre = GuadagnoAtleta.ToString(System.Globalization.CultureInfo.InvariantCulture).Split('.')[0].Length;

						if (NumeroCifre == 15)
						{
								NumeroCifre = 13;
						}
				}
	

				// Scans every entry rather than stopping at the first match, so if several entries
				// share the key, the last one visited sets the text.
				foreach (TestoSoldiData a in TestoSoldiData.objectList.Values)
				{
						if (a._ID == NumeroCifre)
						{
								// Example: 1234567 with an entry whose potenzaDivisione is 6 shows
								// 1.23, followed by that entry's unit.
								Guadagnodavisualizzare = GuadagnoAtleta / Mathf.Pow(10,a.potenzaDivisione);
								TestoGuadagno.text = "$" + Guadagnodavisualizzare.ToString("F2") + " " + a.nomeMisura;
						}
				}
		}

		/// <summary>
		/// Applies the same digit-count lookup as the income text to CostoAtletaTasto, and writes
		/// the price with a leading minus to both the level-up label and the activate label.
		/// </summary>
		public void TestoCostodaVisualizzare()
		{
				if(CostoAtletaTasto.ToString().Split('+').Length >1)
				{
						NumeroCifre = int.Parse (CostoAtletaTasto.ToString().Split('+')[1]);
				}
				else
				{
						NumeroCifre = CostoAtletaTasto.ToString(System.Globalization.CultureInfo.InvariantCulture).Split('.')[0].Length;

						if (NumeroCifre == 15)
						{
								NumeroCifre = 13;
						}
				}

				foreach (TestoSoldiData a in TestoSoldiData.objectList.Values)
				{
						if (a._ID == NumeroCifre)
						{
								Costodavisualizzare = CostoAtletaTasto / Mathf.Pow(10,a.potenzaDivisione);
								TestoLevelUp.text = "-" + Costodavisualizzare.ToString("F2") + " " + a.nomeMisura + "$";
								TestoRendiAttivo.text = "- " + Costodavisualizzare.ToString("F2") + " " + a.nomeMisura + "$";
						}
				}
	}

	/// <summary>
	/// Buys one level when the balance covers CostoAtletaTasto. It deducts the price, raises the
	/// level in both the data object and the field, advances the progress bar and applies any
	/// trophy tier the new level reaches. It then recomputes the payout and single-level price and
	/// adds the next 10- and 100-level prices onto the bulk totals.
	/// </summary>
	public void AumentaLivelloX1()
	{
		// When the balance is short, nothing happens, not even the bulk-price refresh.
		if (Soldi.soldi >= CostoAtletaTasto)
		{
			Soldi.soldi = Soldi.soldi - CostoAtletaTasto;
			_data.LivelloAtleta = _data.LivelloAtleta + 1;
			livelloAtleta = _data.LivelloAtleta;

			// Bar progress uses the new level; for example, level 24 within bounds 0 to 25 fills
			// 0.96.
			levelFiller.fillAmount = 0 + (_data.LivelloAtleta - limitelivelloFillerVecchio) / (limitelivelloFiller - limitelivelloFillerVecchio);

			// Only trophy objects whose data _ID equals this athlete's _ID are considered. Each
			// tier check compares a limit with the exact new level, which works because every
			// purchase method raises the level one step at a time.
			foreach (GameObject a in TrofeiHandler.Instance.ListaTrofei)
			{
				if (a.GetComponent<GestoreTrofeiLivelli>()._data._ID == _data._ID)
				{
					// Tier 1 multiplies the income trophy bonus and the time bonus, and shortens
					// the running countdown by the same time factor so the current cycle keeps its
					// fill fraction. It then relabels the trophy with tier 2's speed bonus and
					// limit and moves the progress bar's target to tier 2.
					if (a.GetComponent<GestoreTrofeiLivelli>()._data.limiteTrofeo1 == _data.LivelloAtleta)
					{
						_data.AtletaBonusTrofeo = _data.AtletaBonusTrofeo * a.GetComponent<GestoreTrofeiLivelli>()._data.BonusTrofeo1;
						BonusTempoTrofeo = BonusTempoTrofeo * a.GetComponent<GestoreTrofeiLivelli>()._data.BonusTrofeoTempo1;

						TempoCicloGuadagno = TempoCicloGuadagno / a.GetComponent<GestoreTrofeiLivelli>()._data.BonusTrofeoTempo1;

						a.GetComponent<GestoreTrofeiLivelli>()._data.testoBonusTrofeo = ""+a.GetComponent<GestoreTrofeiLivelli>()._data.BonusTrofeoTempo2;
						a.GetComponent<GestoreTrofeiLivelli>().TestoTipoTrofeo.text = a.GetComponent<GestoreTrofeiLivelli>()._data.TestoTrofeoTempo;
						a.GetComponent<GestoreTrofeiLivelli>().TestoBonusTrofeo.text = "" + a.GetComponent<GestoreTrofeiLivelli>()._data.BonusTrofeoTempo2;
						a.GetComponent<GestoreTrofeiLivelli>()._data.testoLimiteTrofeo = "" + a.GetComponent<GestoreTrofeiLivelli>()._data.limiteTrofeo2;
						a.GetComponent<GestoreTrofeiLivelli>().TestoLimiteLivello.text = "" + a.GetComponent<GestoreTrofeiLivelli>()._data.limiteTrofeo2;

						limitelivelloFillerVecchio = limitelivelloFiller;
						limitelivelloFiller = a.GetComponent<GestoreTrofeiLivelli>()._data.limiteTrofeo2;

						limitelivelloTrofeo = limitelivelloFiller;

						// Queued for Update to show; the label and strength copied are the tier 2
						// values just written to the card.
						PowerUpInfo powerup = new PowerUpInfo ();
						powerup.EffectText = a.GetComponent<GestoreTrofeiLivelli>()._data.TestoTrofeoTempo;
						powerup.effectPower = "" + a.GetComponent<GestoreTrofeiLivelli>()._data.BonusTrofeoTempo2;
						powerup.targhet = _data.iconaAtleta;
						TrofeiSbloccatiPerAnimazione.Add(powerup);
					}

					// Tier 2 follows the same pattern, after which the card switches from the
					// speed label to the multiplier label and shows tier 3's bonus and limit.
					if (a.GetComponent<GestoreTrofeiLivelli>()._data.limiteTrofeo2 == _data.LivelloAtleta)
					{
						_data.AtletaBonusTrofeo = _data.AtletaBonusTrofeo * a.GetComponent<GestoreTrofeiLivelli>()._data.BonusTrofeo2;
						BonusTempoTrofeo = BonusTempoTrofeo * a.GetComponent<GestoreTrofeiLivelli>()._data.BonusTrofeoTempo2;
						
						TempoCicloGuadagno = TempoCicloGuadagno / a.GetComponent<GestoreTrofeiLivelli>()._data.BonusTrofeoTempo2;
							
						a.GetComponent<GestoreTrofeiLivelli>()._data.testoBonusTrofeo = "X"+a.GetComponent<GestoreTrofeiLivelli>()._data.BonusTrofeo3;
						a.GetComponent<GestoreTrofeiLivelli>().TestoBonusTrofeo.text = "" +a.GetComponent<GestoreTrofeiLivelli>()._data.BonusTrofeo3;
						a.GetComponent<GestoreTrofeiLivelli>().TestoTipoTrofeo.text = a.GetComponent<GestoreTrofeiLivelli>()._data.testoBonusTrofeoMoltiplicatore;
						a.GetComponent<GestoreTrofeiLivelli>()._data.testoLimiteTrofeo = "" + a.GetComponent<GestoreTrofeiLivelli>()._data.limiteTrofeo3;
						a.GetComponent<GestoreTrofeiLivelli>().TestoLimiteLivello.text = "" + a.GetComponent<GestoreTrofeiLivelli>()._data.limiteTrofeo3;
						
						limitelivelloFillerVecchio = limitelivelloFiller;
						limitelivelloFiller = a.GetComponent<GestoreTrofeiLivelli>()._data.limiteTrofeo3;

						limitelivelloTrofeo = limitelivelloFiller;
						PowerUpInfo powerup = new PowerUpInfo ();
						powerup.EffectText = a.GetComponent<GestoreTrofeiLivelli>()._data.testoBonusTrofeoMoltiplicatore;
						powerup.effectPower = "" + a.GetComponent<GestoreTrofeiLivelli>()._data.BonusTrofeo3;
						powerup.targhet = _data.iconaAtleta; 

						TrofeiSbloccatiPerAnimazione.Add(powerup);
						
					}

					// Tier 3 repeats. While tier 4's limit is still ahead, reaching limiteTrofeo3
					// applies the bonus and pushes the limit forward by DifferenzialeBonus3.
					// Example: limits 100 and 200 with a step of 50 fire at 100 and 150; at 200
					// the check fails because 200 > 200 is false, and tier 4 takes over.
					if (a.GetComponent<GestoreTrofeiLivelli>()._data.limiteTrofeo3 == _data.LivelloAtleta && a.GetComponent<GestoreTrofeiLivelli>()._data.limiteTrofeo4 > _data.LivelloAtleta)
					{
						_data.AtletaBonusTrofeo = _data.AtletaBonusTrofeo * a.GetComponent<GestoreTrofeiLivelli>()._data.BonusTrofeo3;
						BonusTempoTrofeo = BonusTempoTrofeo * a.GetComponent<GestoreTrofeiLivelli>()._data.BonusTrofeoTempo3;
						
						TempoCicloGuadagno = TempoCicloGuadagno / a.GetComponent<GestoreTrofeiLivelli>()._data.BonusTrofeoTempo3;
						
						// The limit is advanced before the labels below are written, so the card
						// shows the next level at which the tier repeats.
						a.GetComponent<GestoreTrofeiLivelli>()._data.limiteTrofeo3 = a.GetComponent<GestoreTrofeiLivelli>()._data.limiteTrofeo3 + a.GetComponent<GestoreTrofeiLivelli>()._data.DifferenzialeBonus3;
						Debug.Log(a.GetComponent<GestoreTrofeiLivelli>()._data.limiteTrofeo3);

						a.GetComponent<GestoreTrofeiLivelli>()._data.testoBonusTrofeo = ""+a.GetComponent<GestoreTrofeiLivelli>()._data.BonusTrofeo3;
						a.GetComponent<GestoreTrofeiLivelli>().TestoBonusTrofeo.text = "" +a.GetComponent<GestoreTrofeiLivelli>()._data.BonusTrofeo3;
						a.GetComponent<GestoreTrofeiLivelli>().TestoTipoTrofeo.text = a.GetComponent<GestoreTrofeiLivelli>()._data.testoBonusTrofeoMoltiplicatore;
						a.GetComponent<GestoreTrofeiLivelli>()._data.testoLimiteTrofeo = "" + a.GetComponent<GestoreTrofeiLivelli>()._data.limiteTrofeo3;
						a.GetComponent<GestoreTrofeiLivelli>().TestoLimiteLivello.text = "" + a.GetComponent<GestoreTrofeiLivelli>()._data.limiteTrofeo3;

						limitelivelloFillerVecchio = limitelivelloFiller;
						limitelivelloFiller = a.GetComponent<GestoreTrofeiLivelli>()._data.limiteTrofeo3;

						limitelivelloTrofeo = limitelivelloFiller;
						PowerUpInfo powerup = new PowerUpInfo ();
						powerup.EffectText = a.GetComponent<GestoreTrofeiLivelli>()._data.testoBonusTrofeoMoltiplicatore;
						powerup.effectPower = "" + a.GetComponent<GestoreTrofeiLivelli>()._data.BonusTrofeo3;
						powerup.targhet = _data.iconaAtleta;

						TrofeiSbloccatiPerAnimazione.Add(powerup);
					}

					// Tier 4 repeats in the same way every DifferenzialeBonus4 levels until tier
					// 5's limit is reached.
					if (a.GetComponent<GestoreTrofeiLivelli>()._data.limiteTrofeo4 == _data.LivelloAtleta && a.GetComponent<GestoreTrofeiLivelli>()._data.limiteTrofeo5 > _data.LivelloAtleta)
					{
						_data.AtletaBonusTrofeo = _data.AtletaBonusTrofeo * a.GetComponent<GestoreTrofeiLivelli>()._data.BonusTrofeo4;
						BonusTempoTrofeo = BonusTempoTrofeo * a.GetComponent<GestoreTrofeiLivelli>()._data.BonusTrofeoTempo4;
						
						TempoCicloGuadagno = TempoCicloGuadagno / a.GetComponent<GestoreTrofeiLivelli>()._data.BonusTrofeoTempo4;
						
						a.GetComponent<GestoreTrofeiLivelli>()._data.limiteTrofeo4 = a.GetComponent<GestoreTrofeiLivelli>()._data.limiteTrofeo4 + a.GetComponent<GestoreTrofeiLivelli>()._data.DifferenzialeBonus4;
						a.GetComponent<GestoreTrofeiLivelli>()._data.testoBonusTrofeo = "X"+a.GetComponent<GestoreTrofeiLivelli>()._data.BonusTrofeo4;
						a.GetComponent<GestoreTrofeiLivelli>().TestoBonusTrofeo.text = "" +a.GetComponent<GestoreTrofeiLivelli>()._data.BonusTrofeo4;
						a.GetComponent<GestoreTrofeiLivelli>().TestoTipoTrofeo.text = a.GetComponent<GestoreTrofeiLivelli>()._data.testoBonusTrofeoMoltiplicatore;
						a.GetComponent<GestoreTrofeiLivelli>()._data.testoLimiteTrofeo = "" + a.GetComponent<GestoreTrofeiLivelli>()._data.limiteTrofeo4;
						a.GetComponent<GestoreTrofeiLivelli>().TestoLimiteLivello.text = "" + a.GetComponent<GestoreTrofeiLivelli>()._data.limiteTrofeo4;

						limitelivelloFillerVecchio = limitelivelloFiller;
						limitelivelloFiller = a.GetComponent<GestoreTrofeiLivelli>()._data.limiteTrofeo4;

						limitelivelloTrofeo = limitelivelloFiller;
						PowerUpInfo powerup = new PowerUpInfo ();
						powerup.EffectText = a.GetComponent<GestoreTrofeiLivelli>()._data.testoBonusTrofeoMoltiplicatore;
						powerup.effectPower = "" + a.GetComponent<GestoreTrofeiLivelli>()._data.BonusTrofeo4;
						powerup.targhet = _data.iconaAtleta;

						TrofeiSbloccatiPerAnimazione.Add(powerup);
					}

					
					// Tier 5 has no upper bound; from its first limit onward it repeats every
					// DifferenzialeBonus5 levels.
					if (a.GetComponent<GestoreTrofeiLivelli>()._data.limiteTrofeo5 == _data.LivelloAtleta)
					{
						_data.AtletaBonusTrofeo = _data.AtletaBonusTrofeo * a.GetComponent<GestoreTrofeiLivelli>()._data.BonusTrofeo5;
						BonusTempoTrofeo = BonusTempoTrofeo * a.GetComponent<GestoreTrofeiLivelli>()._data.BonusTrofeoTempo5;
						
						TempoCicloGuadagno = TempoCicloGuadagno / a.GetComponent<GestoreTrofeiLivelli>()._data.BonusTrofeoTempo5;
						
						a.GetComponent<GestoreTrofeiLivelli>()._data.limiteTrofeo5 = a.GetComponent<GestoreTrofeiLivelli>()._data.limiteTrofeo5 + a.GetComponent<GestoreTrofeiLivelli>()._data.DifferenzialeBonus5;
						a.GetComponent<GestoreTrofeiLivelli>()._data.testoBonusTrofeo = "X"+a.GetComponent<GestoreTrofeiLivelli>()._data.BonusTrofeo5;
						a.GetComponent<GestoreTrofeiLivelli>()._data.testoLimiteTrofeo = "" + a.GetComponent<GestoreTrofeiLivelli>()._data.limiteTrofeo5;
						a.GetComponent<GestoreTrofeiLivelli>().TestoBonusTrofeo.text = "" +a.GetComponent<GestoreTrofeiLivelli>()._data.BonusTrofeo5;
						a.GetComponent<GestoreTrofeiLivelli>().TestoTipoTrofeo.text = a.GetComponent<GestoreTrofeiLivelli>()._data.testoBonusTrofeoMoltiplicatore;
						a.GetComponent<GestoreTrofeiLivelli>().TestoLimiteLivello.text = "" + a.GetComponent<GestoreTrofeiLivelli>()._data.limiteTrofeo5;

						limitelivelloFillerVecchio = limitelivelloFiller;
						limitelivelloFiller = a.GetComponent<GestoreTrofeiLivelli>()._data.limiteTrofeo5;

						limitelivelloTrofeo = limitelivelloFiller;
						PowerUpInfo powerup = new PowerUpInfo ();
						powerup.EffectText = a.GetComponent<GestoreTrofeiLivelli>()._data.testoBonusTrofeoMoltiplicatore;
						powerup.effectPower = "" + a.GetComponent<GestoreTrofeiLivelli>()._data.BonusTrofeo5;
						powerup.targhet = _data.iconaAtleta;

						TrofeiSbloccatiPerAnimazione.Add(powerup);
					}
				}

				// Inside the trophy loop, the payout and price are recomputed after each list
				// entry, so they include any tier just applied; with an empty list they are left
				// for Update to refresh.
				GuadagnoPreTifosi = GuadagnoBaseAtleta * Mathf.Pow (10, PotenzaAtleta) * _data.LivelloAtleta * _data.AtletaBonusPowerUp  * _data.AtletaBonusTrofeo * Soldi.MoltiplicatoreTeam * Soldi.MoltiplicatoreInApp * Soldi.MoltiplicatoreAltreApp;
				GuadagnoAtleta = GuadagnoPreTifosi + ((GuadagnoPreTifosi/100) * Soldi.numeroBonusTifosi * Soldi.numeroTifosiAttivato);
				
				// Example: base 4, power 0, coefficient 1.07 and new level 1 give a single-level
				// price of 4.28.
				CostoAtleta = CostoBaseAtleta * Mathf.Pow (10, PotenzaAtleta) * Math.Pow(CoefficenteAtleta, livelloAtleta);
				
				TestoCostodaVisualizzare();
			}

				// Adds the next 10- and 100-level prices, starting from the new level, onto the
				// current totals; while a bulk mode is active, Update zeroes the matching total
				// before summing.
				livellopartenza = livelloAtleta;
				for (int i=1; i<=10; i++)
				{		
						CostoAtleta10 = CostoAtleta10 + (CostoBaseAtleta * Mathf.Pow (10, PotenzaAtleta) * Math.Pow (CoefficenteAtleta, livellopartenza));
						livellopartenza = livellopartenza + 1;            
				}
		
				livellopartenza = livelloAtleta;
				for (int i=1; i<=100; i++)
				{		
						CostoAtleta100 = CostoAtleta100 + (CostoBaseAtleta * Mathf.Pow (10, PotenzaAtleta) * Math.Pow (CoefficenteAtleta, livellopartenza));
						livellopartenza = livellopartenza + 1;            
				}
		}
	}
	
	
		/// <summary>
		/// Buys ten levels for one charge of CostoAtletaTasto, the discounted ten-level sum that
		/// Update prepared. The levels are added one at a time, so every trophy limit crossed
		/// within the batch is checked and applied in order, as in single purchases.
		/// </summary>
		public void AumentalivelloX10()
		{
		if (Soldi.soldi >= CostoAtletaTasto)
				{
						Soldi.soldi = Soldi.soldi - CostoAtletaTasto;

						for(int i=1;i<=10;i++)
						{
								// One level per pass; the bar, the trophy checks, the payout and
								// the price labels are all refreshed at every intermediate level.
								_data.LivelloAtleta = _data.LivelloAtleta + 1;

								livelloAtleta = _data.LivelloAtleta;

								levelFiller.fillAmount = 0 + (_data.LivelloAtleta - limitelivelloFillerVecchio) / (limitelivelloFiller - limitelivelloFillerVecchio);
								foreach (GameObject a in TrofeiHandler.Instance.ListaTrofei)
								{
										if (a.GetComponent<GestoreTrofeiLivelli>()._data._ID == _data._ID)
										{
												if (a.GetComponent<GestoreTrofeiLivelli>()._data.limiteTrofeo1 == _data.LivelloAtleta)
												{
														_data.AtletaBonusTrofeo = _data.AtletaBonusTrofeo * a.GetComponent<GestoreTrofeiLivelli>()._data.BonusTrofeo1;
														BonusTempoTrofeo = BonusTempoTrofeo * a.GetComponent<GestoreTrofeiLivelli>()._data.BonusTrofeoTempo1;
													
														TempoCicloGuadagno = TempoCicloGuadagno / a.GetComponent<GestoreTrofeiLivelli>()._data.BonusTrofeoTempo1;
												
														a.GetComponent<GestoreTrofeiLivelli>()._data.testoBonusTrofeo = " Speed X"+a.GetComponent<GestoreTrofeiLivelli>()._data.BonusTrofeoTempo2;
														a.GetComponent<GestoreTrofeiLivelli>().TestoBonusTrofeo.text = "" + a.GetComponent<GestoreTrofeiLivelli>()._data.BonusTrofeoTempo2;
														a.GetComponent<GestoreTrofeiLivelli>().TestoTipoTrofeo.text = a.GetComponent<GestoreTrofeiLivelli>()._data.TestoTrofeoTempo;
														a.GetComponent<GestoreTrofeiLivelli>()._data.testoLimiteTrofeo = "" + a.GetComponent<GestoreTrofeiLivelli>()._data.limiteTrofeo2;
														a.GetComponent<GestoreTrofeiLivelli>().TestoLimiteLivello.text = "" + a.GetComponent<GestoreTrofeiLivelli>()._data.limiteTrofeo2;

														limitelivelloFillerVecchio = limitelivelloFiller;
														limitelivelloFiller = a.GetComponent<GestoreTrofeiLivelli>()._data.limiteTrofeo2;

														PowerUpInfo powerup = new PowerUpInfo ();
														powerup.EffectText = a.GetComponent<GestoreTrofeiLivelli>()._data.TestoTrofeoTempo;
														powerup.effectPower = "" + a.GetComponent<GestoreTrofeiLivelli>()._data.BonusTrofeoTempo2;
														powerup.targhet = _data.iconaAtleta;
														TrofeiSbloccatiPerAnimazione.Add(powerup);
												}
									
												if (a.GetComponent<GestoreTrofeiLivelli>()._data.limiteTrofeo2 == _data.LivelloAtleta)
												{
														_data.AtletaBonusTrofeo = _data.AtletaBonusTrofeo * a.GetComponent<GestoreTrofeiLivelli>()._data.BonusTrofeo2;
														BonusTempoTrofeo = BonusTempoTrofeo * a.GetComponent<GestoreTrofeiLivelli>()._data.BonusTrofeoTempo2;
														
														TempoCicloGuadagno = TempoCicloGuadagno / a.GetComponent<GestoreTrofeiLivelli>()._data.BonusTrofeoTempo2;
														
														a.GetComponent<GestoreTrofeiLivelli>()._data.testoBonusTrofeo = "X"+a.GetComponent<GestoreTrofeiLivelli>()._data.BonusTrofeo3;
														a.GetComponent<GestoreTrofeiLivelli>().TestoBonusTrofeo.text = ""+a.GetComponent<GestoreTrofeiLivelli>()._data.BonusTrofeo3;
														a.GetComponent<GestoreTrofeiLivelli>().TestoTipoTrofeo.text = a.GetComponent<GestoreTrofeiLivelli>()._data.testoBonusTrofeoMoltiplicatore;
														a.GetComponent<GestoreTrofeiLivelli>()._data.testoLimiteTrofeo = "" + a.GetComponent<GestoreTrofeiLivelli>()._data.limiteTrofeo3;
														a.GetComponent<GestoreTrofeiLivelli>().TestoLimiteLivello.text = "" + a.GetComponent<GestoreTrofeiLivelli>()._data.limiteTrofeo3;

														limitelivelloFillerVecchio = limitelivelloFiller;
														limitelivelloFiller = a.GetComponent<GestoreTrofeiLivelli>()._data.limiteTrofeo3;

														PowerUpInfo powerup = new PowerUpInfo ();
														powerup.EffectText = a.GetComponent<GestoreTrofeiLivelli>()._data.testoBonusTrofeoMoltiplicatore;
														powerup.effectPower = "" + a.GetComponent<GestoreTrofeiLivelli>()._data.BonusTrofeo3;
														powerup.targhet = _data.iconaAtleta; 

														TrofeiSbloccatiPerAnimazione.Add(powerup);
												}
												if (a.GetComponent<GestoreTrofeiLivelli>()._data.limiteTrofeo3 == _data.LivelloAtleta && a.GetComponent<GestoreTrofeiLivelli>()._data.limiteTrofeo4 > _data.LivelloAtleta)
												{
														_data.AtletaBonusTrofeo = _data.AtletaBonusTrofeo * a.GetComponent<GestoreTrofeiLivelli>()._data.BonusTrofeo3;
														BonusTempoTrofeo = BonusTempoTrofeo * a.GetComponent<GestoreTrofeiLivelli>()._data.BonusTrofeoTempo3;
														
														TempoCicloGuadagno = TempoCicloGuadagno / a.GetComponent<GestoreTrofeiLivelli>()._data.BonusTrofeoTempo3;
														
														a.GetComponent<GestoreTrofeiLivelli>()._data.limiteTrofeo3 = a.GetComponent<GestoreTrofeiLivelli>()._data.limiteTrofeo3 + a.GetComponent<GestoreTrofeiLivelli>()._data.DifferenzialeBonus3;
														a.GetComponent<GestoreTrofeiLivelli>()._data.testoBonusTrofeo = "X"+a.GetComponent<GestoreTrofeiLivelli>()._data.BonusTrofeo3;
														a.GetComponent<GestoreTrofeiLivelli>().TestoBonusTrofeo.text = "" +a.GetComponent<GestoreTrofeiLivelli>()._data.BonusTrofeo3;
														a.GetComponent<GestoreTrofeiLivelli>().TestoTipoTrofeo.text = a.GetComponent<GestoreTrofeiLivelli>()._data.testoBonusTrofeoMoltiplicatore;
														a.GetComponent<GestoreTrofeiLivelli>()._data.testoLimiteTrofeo = "" + a.GetComponent<GestoreTrofeiLivelli>()._data.limiteTrofeo3;
														a.GetComponent<GestoreTrofeiLivelli>().TestoLimiteLivello.text = "" + a.GetComponent<GestoreTrofeiLivelli>()._data.limiteTrofeo3;

														limitelivelloFillerVecchio = limitelivelloFiller;
														limitelivelloFiller = a.GetComponent<GestoreTrofeiLivelli>()._data.limiteTrofeo3;
														
														limitelivelloTrofeo = limitelivelloFiller;
														PowerUpInfo powerup = new PowerUpInfo ();
														powerup.EffectText = a.GetComponent<GestoreTrofeiLivelli>()._data.testoBonusTrofeoMoltiplicatore;
														powerup.effectPower = "" + a.GetComponent<GestoreTrofeiLivelli>()._data.BonusTrofeo3;
														powerup.targhet = _data.iconaAtleta;
														TrofeiSbloccatiPerAnimazione.Add(powerup);
												}
												
												if (a.GetComponent<GestoreTrofeiLivelli>()._data.limiteTrofeo4 == _data.LivelloAtleta && a.GetComponent<GestoreTrofeiLivelli>()._data.limiteTrofeo5 > _data.LivelloAtleta)
												{
														_data.AtletaBonusTrofeo = _data.AtletaBonusTrofeo * a.GetComponent<GestoreTrofeiLivelli>()._data.BonusTrofeo4;
														BonusTempoTrofeo = BonusTempoTrofeo * a.GetComponent<GestoreTrofeiLivelli>()._data.BonusTrofeoTempo4;
														
														TempoCicloGuadagno = TempoCicloGuadagno / a.GetComponent<GestoreTrofeiLivelli>()._data.BonusTrofeoTempo4;
														
														a.GetComponent<GestoreTrofeiLivelli>()._data.limiteTrofeo4 = a.GetComponent<GestoreTrofeiLivelli>()._data.limiteTrofeo4 + a.GetComponent<GestoreTrofeiLivelli>()._data.DifferenzialeBonus4;
														a.GetComponent<GestoreTrofeiLivelli>()._data.testoBonusTrofeo = "X"+a.GetComponent<GestoreTrofeiLivelli>()._data.BonusTrofeo4;
														a.GetComponent<GestoreTrofeiLivelli>().TestoBonusTrofeo.text = "" +a.GetComponent<GestoreTrofeiLivelli>()._data.BonusTrofeo4;
														a.GetComponent<GestoreTrofeiLivelli>().TestoTipoTrofeo.text = a.GetComponent<GestoreTrofeiLivelli>()._data.testoBonusTrofeoMoltiplicatore;
														a.GetComponent<GestoreTrofeiLivelli>()._data.testoLimiteTrofeo = "" + a.GetComponent<GestoreTrofeiLivelli>()._data.limiteTrofeo4;
														a.GetComponent<GestoreTrofeiLivelli>().TestoLimiteLivello.text = "" + a.GetComponent<GestoreTrofeiLivelli>()._data.limiteTrofeo4;

														limitelivelloFillerVecchio = limitelivelloFiller;
														limitelivelloFiller = a.GetComponent<GestoreTrofeiLivelli>()._data.limiteTrofeo4;

														limitelivelloTrofeo = limitelivelloFiller;
														PowerUpInfo powerup = new PowerUpInfo ();
														powerup.EffectText = a.GetComponent<GestoreTrofeiLivelli>()._data.testoBonusTrofeoMoltiplicatore;
														powerup.effectPower = "" + a.GetComponent<GestoreTrofeiLivelli>()._data.BonusTrofeo4;
														powerup.targhet = _data.iconaAtleta;
														TrofeiSbloccatiPerAnimazione.Add(powerup);
												}
									
										
												if (a.GetComponent<GestoreTrofeiLivelli>()._data.limiteTrofeo5 == _data.LivelloAtleta)
												{
														_data.AtletaBonusTrofeo = _data.AtletaBonusTrofeo * a.GetComponent<GestoreTrofeiLivelli>()._data.BonusTrofeo5;
														BonusTempoTrofeo = BonusTempoTrofeo * a.GetComponent<GestoreTrofeiLivelli>()._data.BonusTrofeoTempo5;
														
														TempoCicloGuadagno = TempoCicloGuadagno / a.GetComponent<GestoreTrofeiLivelli>()._data.BonusTrofeoTempo5;
														
														a.GetComponent<GestoreTrofeiLivelli>()._data.limiteTrofeo5 = a.GetComponent<GestoreTrofeiLivelli>()._data.limiteTrofeo5 + a.GetComponent<GestoreTrofeiLivelli>()._data.DifferenzialeBonus5;
														a.GetComponent<GestoreTrofeiLivelli>()._data.testoBonusTrofeo = "X"+a.GetComponent<GestoreTrofeiLivelli>()._data.BonusTrofeo5;
														a.GetComponent<GestoreTrofeiLivelli>()._data.testoLimiteTrofeo = "" + a.GetComponent<GestoreTrofeiLivelli>()._data.limiteTrofeo5;
														a.GetComponent<GestoreTrofeiLivelli>().TestoBonusTrofeo.text = "" +a.GetComponent<GestoreTrofeiLivelli>()._data.BonusTrofeo5;
														a.GetComponent<GestoreTrofeiLivelli>().TestoTipoTrofeo.text = a.GetComponent<GestoreTrofeiLivelli>()._data.testoBonusTrofeoMoltiplicatore;
														a.GetComponent<GestoreTrofeiLivelli>().TestoLimiteLivello.text = "" + a.GetComponent<GestoreTrofeiLivelli>()._data.limiteTrofeo5;

														limitelivelloFillerVecchio = limitelivelloFiller;
														limitelivelloFiller = a.GetComponent<GestoreTrofeiLivelli>()._data.limiteTrofeo5;
														
														limitelivelloTrofeo = limitelivelloFiller;
														PowerUpInfo powerup = new PowerUpInfo ();
														powerup.EffectText = a.GetComponent<GestoreTrofeiLivelli>()._data.testoBonusTrofeoMoltiplicatore;
														powerup.effectPower = "" + a.GetComponent<GestoreTrofeiLivelli>()._data.BonusTrofeo5;
														powerup.targhet = _data.iconaAtleta;
														TrofeiSbloccatiPerAnimazione.Add(powerup);
												}
										}

										// Refreshed after each trophy entry at each of the ten
										// levels, so the final figures include every bonus gained
										// in the batch.
										GuadagnoPreTifosi = GuadagnoBaseAtleta * Mathf.Pow (10, PotenzaAtleta) * _data.LivelloAtleta * _data.AtletaBonusPowerUp * _data.AtletaBonusTrofeo * Soldi.MoltiplicatoreTeam * Soldi.MoltiplicatoreInApp * Soldi.MoltiplicatoreAltreApp;
										GuadagnoAtleta = GuadagnoPreTifosi + ((GuadagnoPreTifosi/100) * Soldi.numeroBonusTifosi * Soldi.numeroTifosiAttivato);

										TestoGuadagnodavisualizzare();

										CostoAtleta = CostoBaseAtleta * Mathf.Pow (10, PotenzaAtleta) * Math.Pow(CoefficenteAtleta, livelloAtleta);

										TestoCostodaVisualizzare();
								}
						} 

						// After the batch, the bulk totals are extended from the new level, as
						// after a single purchase.
						livellopartenza = livelloAtleta;
						for (int i=1; i<=10; i++)
						{		
								CostoAtleta10 = CostoAtleta10 + (CostoBaseAtleta * Mathf.Pow (10, PotenzaAtleta) * Math.Pow (CoefficenteAtleta, livellopartenza));
								livellopartenza = livellopartenza + 1;            
						}
		
						livellopartenza = livelloAtleta;
						for (int i=1; i<=100; i++)
						{		
								CostoAtleta100 = CostoAtleta100 + (CostoBaseAtleta * Mathf.Pow (10, PotenzaAtleta) * Math.Pow (CoefficenteAtleta, livellopartenza));
								livellopartenza = livellopartenza + 1;            
						}
				}
	}

	/// <summary>
	/// Works like the ten-level purchase but for a hundred levels, charged once at the discounted
	/// hundred-level sum; a single call can cross several trophy tiers and queue one animation for
	/// each.
	/// </summary>
	public void AumentalivelloX100()
	{
		if (Soldi.soldi >= CostoAtletaTasto)
				{
						Soldi.soldi = Soldi.soldi - CostoAtletaTasto;

						for(int i=1;i<=100;i++)
						{
								_data.LivelloAtleta = _data.LivelloAtleta + 1;

								livelloAtleta = _data.LivelloAtleta;

								// The bar bounds move as tiers unlock during the loop, so after
								// each unlock the fill restarts near the new lower bound.
								levelFiller.fillAmount = 0 + (_data.LivelloAtleta - limitelivelloFillerVecchio) / (limitelivelloFiller - limitelivelloFillerVecchio);

								foreach (GameObject a in TrofeiHandler.Instance.ListaTrofei)
								{
										if (a.GetComponent<GestoreTrofeiLivelli>()._data._ID == _data._ID)
										{
												if (a.GetComponent<GestoreTrofeiLivelli>()._data.limiteTrofeo1 == _data.LivelloAtleta)
												{
														_data.AtletaBonusTrofeo = _data.AtletaBonusTrofeo * a.GetComponent<GestoreTrofeiLivelli>()._data.BonusTrofeo1;
														BonusTempoTrofeo = BonusTempoTrofeo * a.GetComponent<GestoreTrofeiLivelli>()._data.BonusTrofeoTempo1;
														
														TempoCicloGuadagno = TempoCicloGuadagno / a.GetComponent<GestoreTrofeiLivelli>()._data.BonusTrofeoTempo1;
													
														a.GetComponent<GestoreTrofeiLivelli>()._data.testoBonusTrofeo = " Speed X"+a.GetComponent<GestoreTrofeiLivelli>()._data.BonusTrofeoTempo2;
														a.GetComponent<GestoreTrofeiLivelli>().TestoBonusTrofeo.text = "" + a.GetComponent<GestoreTrofeiLivelli>()._data.BonusTrofeoTempo2;
														a.GetComponent<GestoreTrofeiLivelli>().TestoTipoTrofeo.text = a.GetComponent<GestoreTrofeiLivelli>()._data.TestoTrofeoTempo;
														a.GetComponent<GestoreTrofeiLivelli>()._data.testoLimiteTrofeo = "" + a.GetComponent<GestoreTrofeiLivelli>()._data.limiteTrofeo2;
														a.GetComponent<GestoreTrofeiLivelli>().TestoLimiteLivello.text = "" + a.GetComponent<GestoreTrofeiLivelli>()._data.limiteTrofeo2;
														
														limitelivelloFillerVecchio = limitelivelloFiller;
														limitelivelloFiller = a.GetComponent<GestoreTrofeiLivelli>()._data.limiteTrofeo2;
													
														PowerUpInfo powerup = new PowerUpInfo ();
														powerup.EffectText = a.GetComponent<GestoreTrofeiLivelli>()._data.TestoTrofeoTempo;
														powerup.effectPower = "" + a.GetComponent<GestoreTrofeiLivelli>()._data.BonusTrofeoTempo2;
														powerup.targhet = _data.iconaAtleta;

														TrofeiSbloccatiPerAnimazione.Add(powerup);
												}
									
												if (a.GetComponent<GestoreTrofeiLivelli>()._data.limiteTrofeo2 == _data.LivelloAtleta)
												{
														_data.AtletaBonusTrofeo = _data.AtletaBonusTrofeo * a.GetComponent<GestoreTrofeiLivelli>()._data.BonusTrofeo2;
														BonusTempoTrofeo = BonusTempoTrofeo * a.GetComponent<GestoreTrofeiLivelli>()._data.BonusTrofeoTempo2;
														
														TempoCicloGuadagno = TempoCicloGuadagno / a.GetComponent<GestoreTrofeiLivelli>()._data.BonusTrofeoTempo2;
														
														a.GetComponent<GestoreTrofeiLivelli>()._data.testoBonusTrofeo = "X"+a.GetComponent<GestoreTrofeiLivelli>()._data.BonusTrofeo3;
														a.GetComponent<GestoreTrofeiLivelli>().TestoBonusTrofeo.text = ""+a.GetComponent<GestoreTrofeiLivelli>()._data.BonusTrofeo3;
														a.GetComponent<GestoreTrofeiLivelli>().TestoTipoTrofeo.text = a.GetComponent<GestoreTrofeiLivelli>()._data.testoBonusTrofeoMoltiplicatore;
														a.GetComponent<GestoreTrofeiLivelli>()._data.testoLimiteTrofeo = "" + a.GetComponent<GestoreTrofeiLivelli>()._data.limiteTrofeo3;
														a.GetComponent<GestoreTrofeiLivelli>().TestoLimiteLivello.text = "" + a.GetComponent<GestoreTrofeiLivelli>()._data.limiteTrofeo3;

														limitelivelloFillerVecchio = limitelivelloFiller;
														limitelivelloFiller = a.GetComponent<GestoreTrofeiLivelli>()._data.limiteTrofeo3;
														
														limitelivelloTrofeo = limitelivelloFiller;

														PowerUpInfo powerup = new PowerUpInfo ();
														powerup.EffectText = a.GetComponent<GestoreTrofeiLivelli>()._data.testoBonusTrofeoMoltiplicatore;
														powerup.effectPower = "" + a.GetComponent<GestoreTrofeiLivelli>()._data.BonusTrofeo3;
														powerup.targhet = _data.iconaAtleta; 
				
														TrofeiSbloccatiPerAnimazione.Add(powerup);
												}
												// Repeat check as in the single purchase; it fires
												// at most once per level, because each level is
												// checked once.
												if (a.GetComponent<GestoreTrofeiLivelli>()._data.limiteTrofeo3 == _data.LivelloAtleta && a.GetComponent<GestoreTrofeiLivelli>()._data.limiteTrofeo4 > _data.LivelloAtleta)
												{
														_data.AtletaBonusTrofeo = _data.AtletaBonusTrofeo * a.GetComponent<GestoreTrofeiLivelli>()._data.BonusTrofeo3;
														BonusTempoTrofeo = BonusTempoTrofeo * a.GetComponent<GestoreTrofeiLivelli>()._data.BonusTrofeoTempo3;
														
														TempoCicloGuadagno = TempoCicloGuadagno / a.GetComponent<GestoreTrofeiLivelli>()._data.BonusTrofeoTempo3;
														
														a.GetComponent<GestoreTrofeiLivelli>()._data.limiteTrofeo3 = a.GetComponent<GestoreTrofeiLivelli>()._data.limiteTrofeo3 + a.GetComponent<GestoreTrofeiLivelli>()._data.DifferenzialeBonus3;
														a.GetComponent<GestoreTrofeiLivelli>()._data.testoBonusTrofeo = "X"+a.GetComponent<GestoreTrofeiLivelli>()._data.BonusTrofeo3;
														a.GetComponent<GestoreTrofeiLivelli>().TestoBonusTrofeo.text = "" +a.GetComponent<GestoreTrofeiLivelli>()._data.BonusTrofeo3;
														a.GetComponent<GestoreTrofeiLivelli>().TestoTipoTrofeo.text = a.GetComponent<GestoreTrofeiLivelli>()._data.testoBonusTrofeoMoltiplicatore;
														a.GetComponent<GestoreTrofeiLivelli>()._data.testoLimiteTrofeo = "" + a.GetComponent<GestoreTrofeiLivelli>()._data.limiteTrofeo3;
														a.GetComponent<GestoreTrofeiLivelli>().TestoLimiteLivello.text = "" + a.GetComponent<GestoreTrofeiLivelli>()._data.limiteTrofeo3;

														limitelivelloFillerVecchio = limitelivelloFiller;
														limitelivelloFiller = a.GetComponent<GestoreTrofeiLivelli>()._data.limiteTrofeo3;
														
														PowerUpInfo powerup = new PowerUpInfo ();
														powerup.EffectText = a.GetComponent<GestoreTrofeiLivelli>()._data.testoBonusTrofeoMoltiplicatore;
														powerup.effectPower = "" + a.GetComponent<GestoreTrofeiLivelli>()._data.BonusTrofeo3;
														powerup.targhet = _data.iconaAtleta;
				
														TrofeiSbloccatiPerAnimazione.Add(powerup);
												}

												if (a.GetComponent<GestoreTrofeiLivelli>()._data.limiteTrofeo4 == _data.LivelloAtleta && a.GetComponent<GestoreTrofeiLivelli>()._data.limiteTrofeo5 > _data.LivelloAtleta)
												{
														_data.AtletaBonusTrofeo = _data.AtletaBonusTrofeo * a.GetComponent<GestoreTrofeiLivelli>()._data.BonusTrofeo4;
														BonusTempoTrofeo = BonusTempoTrofeo * a.GetComponent<GestoreTrofeiLivelli>()._data.BonusTrofeoTempo4;
														
														TempoCicloGuadagno = TempoCicloGuadagno / a.GetComponent<GestoreTrofeiLivelli>()._data.BonusTrofeoTempo4;
														
														a.GetComponent<GestoreTrofeiLivelli>()._data.limiteTrofeo4 = a.GetComponent<GestoreTrofeiLivelli>()._data.limiteTrofeo4 + a.GetComponent<GestoreTrofeiLivelli>()._data.DifferenzialeBonus4;
														a.GetComponent<GestoreTrofeiLivelli>()._data.testoBonusTrofeo = "X"+a.GetComponent<GestoreTrofeiLivelli>()._data.BonusTrofeo4;
														a.GetComponent<GestoreTrofeiLivelli>().TestoBonusTrofeo.text = "" +a.GetComponent<GestoreTrofeiLivelli>()._data.BonusTrofeo4;
														a.GetComponent<GestoreTrofeiLivelli>().TestoTipoTrofeo.text = a.GetComponent<GestoreTrofeiLivelli>()._data.testoBonusTrofeoMoltiplicatore;
														a.GetComponent<GestoreTrofeiLivelli>()._data.testoLimiteTrofeo = "" + a.GetComponent<GestoreTrofeiLivelli>()._data.limiteTrofeo4;
														a.GetComponent<GestoreTrofeiLivelli>().TestoLimiteLivello.text = "" + a.GetComponent<GestoreTrofeiLivelli>()._data.limiteTrofeo4;

														limitelivelloFillerVecchio = limitelivelloFiller;
														limitelivelloFiller = a.GetComponent<GestoreTrofeiLivelli>()._data.limiteTrofeo4;

														PowerUpInfo powerup = new PowerUpInfo ();
														powerup.EffectText = a.GetComponent<GestoreTrofeiLivelli>()._data.testoBonusTrofeoMoltiplicatore;
														powerup.effectPower = "" + a.GetComponent<GestoreTrofeiLivelli>()._data.BonusTrofeo4;
														powerup.targhet = _data.iconaAtleta;
				
														TrofeiSbloccatiPerAnimazione.Add(powerup);
												}
									
												if (a.GetComponent<GestoreTrofeiLivelli>()._data.limiteTrofeo5 == _data.LivelloAtleta)
												{
														_data.AtletaBonusTrofeo = _data.AtletaBonusTrofeo * a.GetComponent<GestoreTrofeiLivelli>()._data.BonusTrofeo5;
														BonusTempoTrofeo = BonusTempoTrofeo * a.GetComponent<GestoreTrofeiLivelli>()._data.BonusTrofeoTempo5;
														
														TempoCicloGuadagno = TempoCicloGuadagno / a.GetComponent<GestoreTrofeiLivelli>()._data.BonusTrofeoTempo5;
														
														a.GetComponent<GestoreTrofeiLivelli>()._data.limiteTrofeo5 = a.GetComponent<GestoreTrofeiLivelli>()._data.limiteTrofeo5 + a.GetComponent<GestoreTrofeiLivelli>()._data.DifferenzialeBonus5;
														a.GetComponent<GestoreTrofeiLivelli>()._data.testoBonusTrofeo = "X"+a.GetComponent<GestoreTrofeiLivelli>()._data.BonusTrofeo5;
														a.GetComponent<GestoreTrofeiLivelli>()._data.testoLimiteTrofeo = "" + a.GetComponent<GestoreTrofeiLivelli>()._data.limiteTrofeo5;
														a.GetComponent<GestoreTrofeiLivelli>().TestoBonusTrofeo.text = "" +a.GetComponent<GestoreTrofeiLivelli>()._data.BonusTrofeo5;
														a.GetComponent<GestoreTrofeiLivelli>().TestoTipoTrofeo.text = a.GetComponent<GestoreTrofeiLivelli>()._data.testoBonusTrofeoMoltiplicatore;
														a.GetComponent<GestoreTrofeiLivelli>().TestoLimiteLivello.text = "" + a.GetComponent<GestoreTrofeiLivelli>()._data.limiteTrofeo5;

														limitelivelloFillerVecchio = limitelivelloFiller;
														limitelivelloFiller = a.GetComponent<GestoreTrofeiLivelli>()._data.limiteTrofeo5;
													
														limitelivelloTrofeo = limitelivelloFiller;

														PowerUpInfo powerup = new PowerUpInfo ();
														powerup.EffectText = a.GetComponent<GestoreTrofeiLivelli>()._data.testoBonusTrofeoMoltiplicatore;
														powerup.effectPower = "" + a.GetComponent<GestoreTrofeiLivelli>()._data.BonusTrofeo5;
														powerup.targhet = _data.iconaAtleta;
				
														TrofeiSbloccatiPerAnimazione.Add(powerup);
												}
										}

										// Recomputed inside the hundred-step loop, so the labels
										// end on the values for the final level.
										GuadagnoPreTifosi = GuadagnoBaseAtleta * Mathf.Pow (10, PotenzaAtleta) * _data.LivelloAtleta * _data.AtletaBonusPowerUp * _data.AtletaBonusTrofeo * Soldi.MoltiplicatoreTeam * Soldi.MoltiplicatoreInApp * Soldi.MoltiplicatoreAltreApp;
										GuadagnoAtleta = GuadagnoPreTifosi + ((GuadagnoPreTifosi/100) * Soldi.numeroBonusTifosi * Soldi.numeroTifosiAttivato);

										TestoGuadagnodavisualizzare();

										CostoAtleta = CostoBaseAtleta * Mathf.Pow (10, PotenzaAtleta) * Math.Pow(CoefficenteAtleta, livelloAtleta);

										TestoCostodaVisualizzare();
								}
						} 

						// Once the batch is done, the bulk totals are extended from the final
						// level.
						livellopartenza = livelloAtleta;
						for (int i=1; i<=10; i++)
						{		
								CostoAtleta10 = CostoAtleta10 + (CostoBaseAtleta * Mathf.Pow (10, PotenzaAtleta) * Math.Pow (CoefficenteAtleta, livellopartenza));
								livellopartenza = livellopartenza + 1;            
						}
		
						livellopartenza = livelloAtleta;
						for (int i=1; i<=100; i++)
						{		
								CostoAtleta100 = CostoAtleta100 + (CostoBaseAtleta * Mathf.Pow (10, PotenzaAtleta) * Math.Pow (CoefficenteAtleta, livellopartenza));
								livellopartenza = livellopartenza + 1;            
						}
				}
	}
}
