/*
 * Drives the end-of-level flow of a driving level. Start caches and hides the result, pause and
 * flashback screens, ShowGameOverScreen opens the fitting one from the saves flags, and Update
 * then works in one of two modes chosen by CanClick. While CanClick is false and a result screen
 * is open, Update plays a half-second score tally that writes the final score, saves it and adds
 * money. When the tally ends it either enables clicks or sends a first-time player straight to
 * another scene. While CanClick is true, each left click is raycast through the UI camera and
 * handled by the name of the hit object: purchases, the confirm dialog, flashback, skip and scene
 * loads.
 */
using UnityEngine;

public class level_complete : MonoBehaviour {

	/// <summary>
	/// Shared save and progress state: its level_comp and level_failed flags decide which screen
	/// and which buttons are live, and item counts, scores and levels are changed through it.
	/// </summary>
	public Save_score saves;
	private GameObject UI_target;
	public UISprite yourSprite;
	private GameObject LimitedOffer;
	public MenuSettings MS;
	
	private GameObject GameCompleteScreen;
	private GameObject LevelFinishScreen;
	private GameObject LevelFailedScreen;
	/// <summary>
	/// Public but hidden in the Inspector because Start fills it by name lookup rather than by
	/// scene wiring.
	/// </summary>
	[HideInInspector] public GameObject FlashBackScreen;
	private GameObject PauseScreen;
	public GameObject HouseAd;

	private GameObject wheel_obj;
	private GameObject HUD;
	private GameObject UIROOT;
	private GameObject SendBTN;
    /// <summary>
    /// next_btn works only while current_lvl is below this, so with the default 100 it moves 99 to
    /// 100 and then does nothing.
    /// </summary>
    public int FinalLevel = 100;

	private GameObject TempCar;
	
	/// <summary>
	/// Selects Update's mode: true routes clicks to the buttons, false runs the score tally;
	/// ResetText clears it and the end of the tally sets it.
	/// </summary>
	[HideInInspector] public bool CanClick;
	/// <summary>
	/// Tally step counter: 1 to 4 are the tally steps, and 5 marks the tally finished so none of
	/// those steps runs again.
	/// </summary>
	private int SC_Count;
	private float SC_Timer;
	/// <summary>
	/// Running total that the tally builds from current_score and then writes back as the final
	/// score.
	/// </summary>
	private float Tot;
	
	public GameObject AYS;
	/// <summary>
	/// These three flags remember which action opened the AYS dialog and whether the player owns
	/// none of it, so AYS_Yes knows whether to use the item or start a purchase; AYS_No clears all
	/// three.
	/// </summary>
	private bool SkipButtonPressed;
	private bool FlashBackButtonPressed;
	private bool NotOwned;
	
	void Start(){
		// MS is optional: when no MENU_SETTINGS object exists it stays null, and every later use
		// here checks for null before reading it.
		if(GameObject.Find("MENU_SETTINGS") != null)
			MS = GameObject.Find("MENU_SETTINGS").GetComponent<MenuSettings>();
		else
			MS = null;
		
		wheel_obj = GameObject.Find("Wheely");
		HUD = GameObject.Find("HUD");
		UIROOT = GameObject.Find("UI Root");
		
		// Clears both result flags so neither the tally nor the result-only buttons act until one
		// is set again.
		saves.level_comp = false;
		saves.level_failed = false;
		// GameObject.Find only returns active objects, so these screens must start active in the
		// scene; once hidden below, these cached references are the only way this class can show
		// them again.
		GameCompleteScreen = GameObject.Find("NGUI_GameCompleteScreen");
		LevelFinishScreen = GameObject.Find("NGUI_LevelFinishedScreen");
		LevelFailedScreen = GameObject.Find("NGUI_LevelFailedScreen");
		FlashBackScreen = GameObject.Find("NGUI_FlashBack");
		PauseScreen = GameObject.Find("NGUI_PauseScreen");
		GameCompleteScreen.SetActive(false);
		LevelFinishScreen.SetActive(false);
		LevelFailedScreen.SetActive(false);
		FlashBackScreen.SetActive(false);
		PauseScreen.SetActive(false);
		
		// PopOpen is 0 while no result popup is showing; it becomes 1 when a result screen opens
		// and goes back to 0 when a flashback is selected.
		PlayerPrefs.SetInt("PopOpen", 0);
	}

	private void OnEnable(){
		// Each time the component is enabled the tally labels and counters start over.
		ResetText();
	}

	
	private float MG_Timer;
	private bool AllowMoreGamesButton;
	
	
	void Update(){
		// more_btn stays locked for the first 3 seconds this component updates; after that
		// AllowMoreGamesButton stays true, as nothing here clears it.
		if(AllowMoreGamesButton == false){
			MG_Timer += Time.deltaTime;
			if(MG_Timer > 3.0f){
				MG_Timer = 0.0f;
				AllowMoreGamesButton = true;
			}
		}
		
		if(CanClick){
			// The UI camera is looked up every frame; the ray is built from the current mouse
			// position but only cast on the frame the left button goes down.
			Camera mycam = GameObject.Find ("UICamera").camera;
			RaycastHit hit;
			Ray ray = mycam.ScreenPointToRay (Input.mousePosition);
			
			if (Input.GetMouseButtonDown (0)) 
			{
				if(Physics.Raycast(ray, out hit))
				{
					Debug.Log(hit.transform.name);

					// Buttons are matched by the name of the collider hit; all the names differ,
					// so at most one of these separate checks fires per click.
					if (hit.transform.name == "LimitedBG") 
					{
						UIROOT.GetComponent<HUD_CameraScript> ().BuySoundSource.PlayOneShot (UIROOT.GetComponent<HUD_CameraScript> ().BuySound);
						// The sale values are written and the offer hidden right after the
						// purchase request is made, without waiting for its result.
						PlayerPrefs.SetInt ("salecoins", 100000);
						Unibiller.initiatePurchase ("pack_10");
						PlayerPrefs.SetInt ("saletime", 0);

						LimitedOffer = GameObject.Find ("NGUI_LimitedOffer");
						if (LimitedOffer != null) {
							LimitedOffer.SetActive (false);
						}
					}
					if (hit.transform.name == "LimitedQuit") {
						LimitedOffer = GameObject.Find ("NGUI_LimitedOffer");
						if (LimitedOffer != null) {
							LimitedOffer.SetActive (false);
						}
					}


					// Confirm acts on whichever action opened the dialog. With the item owned it
					// is used and the dialog closed; without it a purchase is started, NotOwned is
					// cleared and the dialog stays open with its action flag still set.
					if(hit.transform.name == "AYS_Yes"){
						saves.FirstTimePlaying = false;
						saves.Tutorial = false;
						
						PlayerPrefs.SetString("PreviousScene", Application.loadedLevelName);
						
						if(SkipButtonPressed){
							if(!NotOwned){
								UIROOT.GetComponent<HUD_CameraScript>().ClickSoundSource.PlayOneShot(UIROOT.GetComponent<HUD_CameraScript>().ClickSound);
								SkipButtonPressed = false;
								FlashBackButtonPressed = false;
								AYS.SetActive(false);
								saves.TotalUsedLevelSkip++;
								
								GameObject GameSceneManager = GameObject.Find("GoogleGamesManager");
								
								SkipLevel();
							}else{
								UIROOT.GetComponent<HUD_CameraScript>().BuySoundSource.PlayOneShot(UIROOT.GetComponent<HUD_CameraScript>().BuySound);
								NotOwned = false;
								Unibiller.initiatePurchase("pack_8");
							}
						}
						if(FlashBackButtonPressed){
							if(!NotOwned){
								UIROOT.GetComponent<HUD_CameraScript>().ClickSoundSource.PlayOneShot(UIROOT.GetComponent<HUD_CameraScript>().ClickSound);
								SkipButtonPressed = false;
								FlashBackButtonPressed = false;
								AYS.SetActive(false);
								saves.TotalUsedFlashback++;
								if(HouseAd != null && !HouseAd.activeSelf)
									HouseAd.SetActive(true);
								
								ActivateFlashBack();
							}else{
								UIROOT.GetComponent<HUD_CameraScript>().BuySoundSource.PlayOneShot(UIROOT.GetComponent<HUD_CameraScript>().BuySound);
								NotOwned = false;
								Unibiller.initiatePurchase("pack_7");
							}
						}
					}
					if(hit.transform.name == "AYS_No"){
						UIROOT.GetComponent<HUD_CameraScript>().ClickSoundSource.PlayOneShot(UIROOT.GetComponent<HUD_CameraScript>().ClickSound);

						AYS.SetActive(false);
						SkipButtonPressed = false;
						FlashBackButtonPressed = false;
						NotOwned = false;
					}
					
					// Picking the flashback point closes the flashback screen, switches the car
					// from the flashback view to driving back, and unpauses play with clicks
					// disabled.
					if(hit.transform.name == "SelectFlashBack"){
                        Debug.Log("IN");
						UIROOT.GetComponent<HUD_CameraScript>().ClickSoundSource.PlayOneShot(UIROOT.GetComponent<HUD_CameraScript>().ClickSound);
						FlashBackScreen.SetActive(false);
						
						TempCar = GameObject.Find("Car");
						TempCar.GetComponent<MainCarScript>().ActivateFlashBack = false;
						TempCar.GetComponent<MainCarScript>().FlashBackDrive = true;
						TempCar.GetComponent<MainCarScript>().FBD = true;
						PlayerPrefs.SetInt("ActivateFlashBack", 0);
						PlayerPrefs.SetInt("PopOpen", 0);
						
						GameObject UI_Root = GameObject.Find("UI Root");
						TempCar = GameObject.Find("Car").GetComponent<MainCarScript>().TempCar;
						// The HUD camera follows the car's gear: GearMode 1 selects the back view
						// and 2 the front view; any other value leaves the camera flags as they
						// were.
						if(TempCar.GetComponent<CarController>().GearMode == 1){
							UI_Root.GetComponent<HUD_CameraScript>().GotoBack = true;
							UI_Root.GetComponent<HUD_CameraScript>().GotoFront = false;
							UI_Root.GetComponent<HUD_CameraScript>().GotoLeft = false;
							UI_Root.GetComponent<HUD_CameraScript>().GotoRight = false;
							UI_Root.GetComponent<HUD_CameraScript>().GotoTop = false;
						}else if(TempCar.GetComponent<CarController>().GearMode == 2){
							UI_Root.GetComponent<HUD_CameraScript>().GotoBack = false;
							UI_Root.GetComponent<HUD_CameraScript>().GotoFront = true;
							UI_Root.GetComponent<HUD_CameraScript>().GotoLeft = false;
							UI_Root.GetComponent<HUD_CameraScript>().GotoRight = false;
							UI_Root.GetComponent<HUD_CameraScript>().GotoTop = false;
						}
						saves.Pause = false;
						CanClick = false;
						
						// During the tutorial the next tutorial step opens once play resumes.
						if(saves.Tutorial){
							GameObject TutorialObject = GameObject.Find("NGUI_Tutorial");
							TutorialObject.GetComponent<TutorialScript>().NextTutorial();
						}
					}
					
					// Quitting clears first-time and tutorial state, resets the tally labels and
					// loads scene number 5 through the loading screen.
					if(hit.transform.name == "quit_btn"){
                        saves.FirstTimePlaying = false;
						saves.Tutorial = false;
						UIROOT.GetComponent<HUD_CameraScript>().ClickSoundSource.PlayOneShot(UIROOT.GetComponent<HUD_CameraScript>().ClickSound);

						ResetText();
						PlayerPrefs.SetInt("LoadSceneNumber", 5);
						GameObject LoadingScreen = GameObject.Find("NGUI_LoadingUP");
						LoadingScreen.GetComponent<LoadingScreen>().OpenClose(2);
						
						HouseAd.SetActive(false);
					}
					
					// Flashback and skip are offered only on a failed level; each opens the AYS
					// dialog and fills its two labels from the owned count, singular for exactly
					// 1. With 3 flashbacks Label2 reads You have 3 flashbacks left.
					if(saves.level_failed){
						if(hit.transform.name == "FlashBack_btn"){
							UIROOT.GetComponent<HUD_CameraScript>().ClickSoundSource.PlayOneShot(UIROOT.GetComponent<HUD_CameraScript>().ClickSound);
							AYS.SetActive(true);
							FlashBackButtonPressed = true;
							
							if(saves.Bought_FlashBack >= 1){
								AYS.transform.Find("aysbg").transform.Find("Label1").GetComponent<UILabel>().text = "Are you sure you want to use a flashback?";
								if(saves.Bought_FlashBack == 1)
									AYS.transform.Find("aysbg").transform.Find("Label2").GetComponent<UILabel>().text = "You have "+saves.Bought_FlashBack+" flashback left.";
								else
									AYS.transform.Find("aysbg").transform.Find("Label2").GetComponent<UILabel>().text = "You have "+saves.Bought_FlashBack+" flashbacks left.";
							}else{
								// With none owned the dialog becomes a purchase offer, and
								// NotOwned makes AYS_Yes buy instead of use.
								NotOwned = true;
								AYS.transform.Find("aysbg").transform.Find("Label1").GetComponent<UILabel>().text = "You do not have a flashback";
								AYS.transform.Find("aysbg").transform.Find("Label2").GetComponent<UILabel>().text = "Would you like to buy 10?";
							}
						}
						
						if(hit.transform.name == "Skip_btn"){
							UIROOT.GetComponent<HUD_CameraScript>().ClickSoundSource.PlayOneShot(UIROOT.GetComponent<HUD_CameraScript>().ClickSound);
							AYS.SetActive(true);
							SkipButtonPressed = true;
							
							if(saves.Bought_SkipLevel >= 1){
								AYS.transform.Find("aysbg").transform.Find("Label1").GetComponent<UILabel>().text = "Are you sure you want to skip the level?";
								if(saves.Bought_SkipLevel == 1)
									AYS.transform.Find("aysbg").transform.Find("Label2").GetComponent<UILabel>().text = "You can skip "+saves.Bought_SkipLevel+" more time.";
								else
									AYS.transform.Find("aysbg").transform.Find("Label2").GetComponent<UILabel>().text = "You can skip "+saves.Bought_SkipLevel+" more times.";
							}else{
								NotOwned = true;
								AYS.transform.Find("aysbg").transform.Find("Label1").GetComponent<UILabel>().text = "You cannot skip the level";
								AYS.transform.Find("aysbg").transform.Find("Label2").GetComponent<UILabel>().text = "Would you like to buy 5?";
							}
						}
					}
					// These buttons work on either result screen; the else branch handles
					// reset_btn when no result is pending.
					if(saves.level_comp || saves.level_failed){
						if(hit.transform.name == "more_btn" && AllowMoreGamesButton == true){
                            UIROOT.GetComponent<HUD_CameraScript>().ClickSoundSource.PlayOneShot(UIROOT.GetComponent<HUD_CameraScript>().ClickSound);
							saves.more_games_fun();
							
						}

						// Select and customize both clear the tutorial flags and level_comp, then
						// request scenes 2 and 1 respectively through the loading screen.
						if(hit.transform.name == "select_btn"){
                            saves.FirstTimePlaying = false;
							saves.Tutorial = false;
							UIROOT.GetComponent<HUD_CameraScript>().ClickSoundSource.PlayOneShot(UIROOT.GetComponent<HUD_CameraScript>().ClickSound);
							saves.level_comp = false;
							PlayerPrefs.SetInt("LoadSceneNumber", 2);
							GameObject LoadingScreen = GameObject.Find("NGUI_LoadingUP");
							LoadingScreen.GetComponent<LoadingScreen>().OpenClose(2);
							
							HouseAd.SetActive(false);
						}
						if(hit.transform.name == "customize_btn"){
							saves.FirstTimePlaying = false;
							saves.Tutorial = false;
							UIROOT.GetComponent<HUD_CameraScript>().ClickSoundSource.PlayOneShot(UIROOT.GetComponent<HUD_CameraScript>().ClickSound);
							saves.level_comp = false;
							PlayerPrefs.SetInt("LoadSceneNumber", 1);
							GameObject LoadingScreen = GameObject.Find("NGUI_LoadingUP");
							LoadingScreen.GetComponent<LoadingScreen>().OpenClose(2);
							
							HouseAd.SetActive(false);
						}
						// Next advances current_lvl, stores it in PlayerPrefs for the scene that
						// loads, and marks the load as not a replay. Example: at level 7 it stores
						// 8 and loads scene 4 with Replay 0.
						if(hit.transform.name == "next_btn" && saves.current_lvl < FinalLevel){
                            UIROOT.GetComponent<HUD_CameraScript>().ClickSoundSource.PlayOneShot(UIROOT.GetComponent<HUD_CameraScript>().ClickSound);
							saves.FirstTimePlaying = false;
							saves.Tutorial = false;
							
							saves.level_comp = false;
							saves.current_lvl++;
							
							PlayerPrefs.SetString("PreviousScene", Application.loadedLevelName);
							
							PlayerPrefs.SetInt("current_lvl", saves.current_lvl);
							PlayerPrefs.SetInt("LoadSceneNumber", 4);
							
							GameObject LoadingScreen = GameObject.Find("NGUI_LoadingUP");
							LoadingScreen.GetComponent<LoadingScreen>().OpenClose(2);
							
							HouseAd.SetActive(false);
							PlayerPrefs.SetInt("Replay", 0);
						}
						// Replay loads the same scene number as next but keeps current_lvl and
						// sets Replay to 1; a first-time player gets the tutorial back for the
						// retry.
						if(hit.transform.name == "replay_btn"){
                            PlayerPrefs.SetString("PreviousScene", Application.loadedLevelName);
							
							UIROOT.GetComponent<HUD_CameraScript>().ClickSoundSource.PlayOneShot(UIROOT.GetComponent<HUD_CameraScript>().ClickSound);
							
							PlayerPrefs.SetInt("LoadSceneNumber", 4);
							PlayerPrefs.SetInt("Replay", 1);
							GameObject LoadingScreen = GameObject.Find("NGUI_LoadingUP");
							LoadingScreen.GetComponent<LoadingScreen>().OpenClose(2);
							
							HouseAd.SetActive(false);
							if (saves.FirstTimePlaying)
								saves.Tutorial = true;
						}
					}else{

						// With no result pending, reset reloads scene 4 without touching
						// current_lvl or the Replay key.
						if(hit.transform.name == "reset_btn"){
							UIROOT.GetComponent<HUD_CameraScript>().ClickSoundSource.PlayOneShot(UIROOT.GetComponent<HUD_CameraScript>().ClickSound);
														
							PlayerPrefs.SetInt("LoadSceneNumber", 4);
							GameObject LoadingScreen = GameObject.Find("NGUI_LoadingUP");
							LoadingScreen.GetComponent<LoadingScreen>().OpenClose(2);
							
							HouseAd.SetActive(false);

						}
					}
				}
			}
		}else{
			// Tally mode runs only while a result screen is visible and a result flag is set,
			// advancing one step every 0.5 seconds with a pop sound.
			if(LevelFailedScreen.activeSelf || LevelFinishScreen.activeSelf || GameCompleteScreen.activeSelf){
				if(saves.level_comp || saves.level_failed){
					PlayerPrefs.SetInt("PopOpen", 1);
                    GameObject CDamage = GameObject.Find("SC_Damage");
					GameObject CFlashBack = GameObject.Find("SC_Flashback");
					GameObject CGameScore = GameObject.Find("SC_GameScore");
					GameObject CStar = GameObject.Find("SC_Star");
					GameObject CTotal = GameObject.Find("SC_Total");
					GameObject CCrash = GameObject.Find("SC_Crash");
					
					// Before the first step the star label shows zero out of the level's total.
					if(SC_Count == 0)
						CStar.GetComponent<UILabel>().text = "0/"+saves.TotalStars;
					
					
					SC_Timer += Time.deltaTime;
					
					if(SC_Timer > 0.5f){
						SC_Timer = 0.0f;
						SC_Count++;
						
						UIROOT.GetComponent<HUD_CameraScript>().POPSoundSource.PlayOneShot(UIROOT.GetComponent<HUD_CameraScript>().POPSound);
						
						// Step 1 shows the raw score and seeds Tot with it.
						if(SC_Count == 1){
							CGameScore.GetComponent<UILabel>().text = saves.current_score.ToString();
							Tot = saves.current_score;
						}else if(SC_Count == 2){
							// Step 2 shows the stars with a bonus of 10 percent per star, so 3 of
							// 5 stars reads 3/5 +30%.
							if(saves.StarsCollected > 0)
								CStar.GetComponent<UILabel>().text = ""+saves.StarsCollected+"/"+saves.TotalStars+" +"+(saves.StarsCollected*10)+"%";
							else
								CStar.GetComponent<UILabel>().text = ""+saves.StarsCollected+"/"+saves.TotalStars;
						}else if(SC_Count == 3){
							// Step 3 finishes a completed level: Tot is scaled by 1 + stars/10 and
							// rounded up, so 1234 with 3 stars gives 1604.2 and then 1605, which
							// becomes current_score, is saved and added as money.
							if(saves.level_comp){
								float StarMultiplier = 1.0f + saves.StarsCollected/10.0f;
								if(saves.StarsCollected > 0)
									Tot = Tot * StarMultiplier;
								
								CTotal.GetComponent<UILabel>().text = ""+Mathf.CeilToInt(Tot);
								saves.current_score = Mathf.CeilToInt(Tot);
								
								if(saves.level_comp){
                                    saves.SaveScores();
                                    saves.AddMoney(saves.current_score);
									GameObject GameSceneManager = GameObject.Find("GoogleGamesManager");
								}
								// Jumping to 5 skips step 4, which belongs to failed levels only.
								SC_Count = 5;
								
								// Unless the menu settings allow continuing, a first-time player
								// goes straight to scene 1 when the menu has a garage and to scene
								// 2 otherwise, instead of getting clickable buttons.
								if(saves.FirstTimePlaying && (MS == null || !MS.ContinueAfterFristLevel)){
									if(MS != null && MS.HasGarage){
										saves.FirstTimePlaying = false;
										saves.level_comp = false;
										PlayerPrefs.SetInt("LoadSceneNumber", 1);
										GameObject LoadingScreen = GameObject.Find("NGUI_LoadingUP");
										LoadingScreen.GetComponent<LoadingScreen>().OpenClose(2);
										
										HouseAd.SetActive(false);
                                    }else{
										saves.FirstTimePlaying = false;
										saves.level_comp = false;
										PlayerPrefs.SetInt("LoadSceneNumber", 2);
										GameObject LoadingScreen = GameObject.Find("NGUI_LoadingUP");
										LoadingScreen.GetComponent<LoadingScreen>().OpenClose(2);
										
										HouseAd.SetActive(false);
                                    }
								}else{
									CanClick = true;
								}
							}else if(saves.level_failed){
								// On failure step 3 only shows the crash penalty; the total comes
								// at step 4.
								CCrash.GetComponent<UILabel>().text = "-90%";
							}
						}else if(SC_Count == 4){
							// Step 4 is reached only on failure: the star bonus is applied, then
							// the total is cut to 10 percent. Example: 1000 with 2 stars gives
							// 1200, then 120, which is saved and added as money.
							float StarMultiplier = 1.0f + saves.StarsCollected/10.0f;
							if(saves.StarsCollected > 0)
								Tot = Tot * StarMultiplier;
							
							if(saves.level_failed)
								Tot = Tot * 0.1f;
							
							CTotal.GetComponent<UILabel>().text = ""+Mathf.CeilToInt(Tot);
							saves.current_score = Mathf.CeilToInt(Tot);
							
							saves.SaveScores();
                            saves.AddMoney(saves.current_score);

							GameObject GameSceneManager = GameObject.Find("GoogleGamesManager");
							// The end of the failed tally then follows the same first-time routing
							// as step 3.
							SC_Count = 5;
							if(saves.FirstTimePlaying && (MS == null || !MS.ContinueAfterFristLevel)){
									if(MS != null && MS.HasGarage){
										saves.FirstTimePlaying = false;
										saves.level_comp = false;
										PlayerPrefs.SetInt("LoadSceneNumber", 1);
										GameObject LoadingScreen = GameObject.Find("NGUI_LoadingUP");
										LoadingScreen.GetComponent<LoadingScreen>().OpenClose(2);
										
										HouseAd.SetActive(false);
                                    }else{
										saves.FirstTimePlaying = false;
										saves.level_comp = false;
										PlayerPrefs.SetInt("LoadSceneNumber", 2);
										GameObject LoadingScreen = GameObject.Find("NGUI_LoadingUP");
										LoadingScreen.GetComponent<LoadingScreen>().OpenClose(2);
										
										HouseAd.SetActive(false);
                                    }
								}else{
									CanClick = true;
								}
						}
					}
				}
			}
		}
	}
	
	
	/// <summary>
	/// Rewinds the tally: any labels that can be found are set to their starting text, and the
	/// counter, timer and click mode are cleared so the next visible result screen starts from step
	/// 0. Labels inside a hidden screen are not found and are skipped.
	/// </summary>
	public void ResetText(){
		GameObject CFlashBack = GameObject.Find("SC_Flashback");
		GameObject CGameScore = GameObject.Find("SC_GameScore");
		GameObject CStar = GameObject.Find("SC_Star");
		GameObject CTotal = GameObject.Find("SC_Total");
		
		if(CFlashBack != null)
			CFlashBack.GetComponent<UILabel>().text = "No";
		
		if(CGameScore != null)
			CGameScore.GetComponent<UILabel>().text = "0";
		
		if(CStar != null)
			CStar.GetComponent<UILabel>().text = "0/0";
		
		if(CTotal != null)
			CTotal.GetComponent<UILabel>().text = "0";
		
		SC_Timer = 0;
		SC_Count = 0;
		CanClick = false;
	}
	
	
	/// <summary>
	/// Uses one owned skip: decrements the count and persists it via save_on_android, clears both
	/// result flags, advances current_lvl and loads scene 4. With no skips owned it does nothing.
	/// </summary>
	public void SkipLevel(){
		if(saves.Bought_SkipLevel >= 1){
            saves.Bought_SkipLevel--;
			saves.save_on_android();
			
			saves.SkippingLevel();
			saves.level_comp = false;
			saves.level_failed = false;
			saves.current_lvl++;
			PlayerPrefs.SetInt("current_lvl", saves.current_lvl);
		
			PlayerPrefs.SetInt("LoadSceneNumber", 4);
			
			GameObject LoadingScreen = GameObject.Find("NGUI_LoadingUP");
			LoadingScreen.GetComponent<LoadingScreen>().OpenClose(2);
			HouseAd.SetActive(false);
		}
	}
	
	
	/// <summary>
	/// Uses one owned flashback: restores the car's health to its original value, tells the car to
	/// start the flashback, and swaps the failed screen for the flashback screen. With none owned
	/// it does nothing.
	/// </summary>
	public void ActivateFlashBack(){
		if(saves.Bought_FlashBack >= 1){
            // TempCar first holds the car's own TempCar object, whose ParkingSpot health is
            // restored, and is then reassigned to the Car object itself.
            TempCar = GameObject.Find("Car").GetComponent<MainCarScript>().TempCar;
			saves.Bought_FlashBack--;
			saves.save_on_android();
					
			TempCar.GetComponent<ParkingSpot>().HealthAmmount = TempCar.GetComponent<ParkingSpot>().HealthOriginal;
			TempCar.GetComponent<ParkingSpot>().ChangeHealthBarWidth(123456);
			
			TempCar = GameObject.Find("Car");
			TempCar.GetComponent<MainCarScript>().ActivateFlashBack = true;	
			PlayerPrefs.SetInt("ActivateFlashBack", 1);
			
			// Clearing level_failed stops the tally and the failed-only buttons; ResetText sets
			// CanClick false, so it is set true afterwards to let SelectFlashBack be clicked.
			saves.level_failed = false;
			FlashBackScreen.SetActive(true);
			LevelFailedScreen.SetActive(false);
			
			saves.FlashBackUsed = true;
			
			ResetText();
			CanClick = true;
		}
	}
	
	
	/// <summary>
	/// Opens the result screen that matches the flags, so level_failed or level_comp must be set
	/// first; with neither set nothing is shown.
	/// </summary>
	public void ShowGameOverScreen(){
		if(saves.level_failed){
			LevelFailedScreen.SetActive(true);
			PlayerPrefs.SetInt("PopOpen", 1);
			if(HouseAd != null && !HouseAd.activeSelf)
				HouseAd.SetActive(true);
		}
		if(saves.level_comp){
			PlayerPrefs.SetInt("PopOpen", 1);
			// Level 25 shows the game-complete screen instead of the normal finish screen, unless
			// the menu settings use random levels.
			if(saves.current_lvl == 25 && (MS == null || !MS.RandomLevels)){
				GameCompleteScreen.SetActive(true);
			}else{
				LevelFinishScreen.SetActive(true);
			}
			// Only completed levels count toward TotalFinishedLevels, which is persisted right
			// away.
			saves.TotalFinishedLevels++;
			saves.save_on_android();
			
			if(HouseAd != null && !HouseAd.activeSelf)
				HouseAd.SetActive(true);
		}
	}
}
