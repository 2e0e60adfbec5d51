/*
 * Runs a level's countdown and end screens. Start reads the time limit by PlayerPrefs level_name.
 * Update counts it down in mission mode, or in racing mode while level_loading.timing is set, and
 * starts Wait_1 on timeout. Entering a Finish-tagged trigger starts Wait for a win, or Wait_1 for
 * third place. Both coroutines swap the HUD for an end panel after three seconds, try one
 * interstitial ad, mute audio and nearly freeze time; lvl_cmp and level_fail keep either path from
 * starting twice.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using UnityStandardAssets.ImageEffects;

public class complete_failed : MonoBehaviour {

	public GameObject  level_complete,level_failed,mini_map;
	public GameObject[] finish_line_cam;
	public GameObject rcc_canvas;
	bool lvl_cmp = false;
	public RCC_UIDashboardDisplay rcc;

	/// <summary>
	/// Seconds remaining. Start replaces the initial 1 with the stored timer value or a per-level
	/// limit.
	/// </summary>
	float timeleft = 1f;
	public Text text,timeout,level_comp;
	/// <summary>
	/// Limits each component to one interstitial attempt across both end coroutines.
	/// </summary>
	bool ad_shown;
	bool level_fail;

	void Start(){
		timeleft = 1;
		 AudioListener.volume = 1 ;
		lvl_cmp = false;
		level_fail = false;
		timeout.enabled =false;
		level_comp.enabled = false;
		PlayerPrefs.SetString ("level_clear","false");

	
		// The stored timer is the fallback. A matching level_name below overrides it, and an
		// unlisted name keeps it.
		timeleft = PlayerPrefs.GetFloat ("timer");

		if(PlayerPrefs.GetString("level_name") == "level_1"){
			timeleft = 25;
		}else if(PlayerPrefs.GetString("level_name") == "level_2"){
			timeleft = 35;

		}else if(PlayerPrefs.GetString("level_name") == "level_3"){
			timeleft = 50;

		}else if(PlayerPrefs.GetString("level_name") == "level_4"){
			timeleft = 50;

		}else if(PlayerPrefs.GetString("level_name") == "level_5"){
			timeleft = 55;

		}else if(PlayerPrefs.GetString("level_name") == "level_6"){
			timeleft = 65;

		}else if(PlayerPrefs.GetString("level_name") == "level_7"){
			timeleft = 65;

		}else if(PlayerPrefs.GetString("level_name") == "level_8"){
			timeleft = 70;

		}else if(PlayerPrefs.GetString("level_name") == "level_9"){
			timeleft = 55;


		}else if(PlayerPrefs.GetString("level_name") == "level_10"){
			timeleft = 55;

		}else if(PlayerPrefs.GetString("level_name") == "level_11"){
			timeleft = 95;


		}else if(PlayerPrefs.GetString("level_name") == "level_12"){
			timeleft = 90;


		}else if(PlayerPrefs.GetString("level_name") == "level_13"){
			timeleft = 110;


		}else if(PlayerPrefs.GetString("level_name") == "level_14"){
			timeleft = 105;


		}
	}

	void Update(){
		

		// Free mode and untimed racing never count down, so they cannot time out.
		if(PlayerPrefs.GetString("mode") == "mission"  || (PlayerPrefs.GetString("mode") == "racing" &&  level_loading.timing == true)){

		timeleft -= Time.deltaTime;
		 // Rounded to the nearest whole second, so 4.6 shows as 5.
		 text.text = "" + Mathf.Round(timeleft) ;

		// Fires once: level_fail is set before Wait_1 starts, and a completed level is excluded.
		if ( timeleft <0 &&  lvl_cmp == false &&   level_fail == false  ){
			text.enabled = false;

			level_fail = true;

			timeout.enabled = true;
			
			StartCoroutine("Wait_1");

			} 
		}



		}



	void  OnTriggerEnter ( Collider col){

		// The finish counts once, and only before the timer goes negative or the race has failed.
		// Third place, as LapPosition saves it in PlayerPos, takes the failed path.
		if (timeleft >= 0 && lvl_cmp == false && level_fail == false && col.gameObject.tag == "Finish") {

			if(PlayerPrefs.GetInt("PlayerPos") == 3){
				level_fail = true;
			
				StartCoroutine("Wait_1");


			}
			else{

			lvl_cmp=true;

			// level_num is 1-based, so level 1 uses finish_line_cam[0].
			finish_line_cam[PlayerPrefs.GetInt("level_num")-1].SetActive(true);

			level_comp.enabled = true;

			StartCoroutine("Wait");
			}

		}
	}

	IEnumerator Wait(){

		// Hides the banner and the vehicle HUD at once; the end panel waits three seconds of
		// scaled time.
		admob.Admob.Instance().removeBanner("defaultBanner");

		rcc_canvas.SetActive (false);
	

		yield return new WaitForSeconds(3);


		// Mutes all audio until a new Start sets the volume back to 1.
		AudioListener.volume = 0.0f ;



		

		// Each completion adds 100 to the saved gold total.
		PlayerPrefs.SetInt("gold",PlayerPrefs.GetInt("gold") + 100);


		mini_map.SetActive(false);
		level_complete.SetActive(true);
		
		admob.Admob.Instance().showBannerRelative (admob.AdSize.MediumRectangle, admob.AdPosition.BOTTOM_LEFT, 0,"defaultBanner");

		// ad_shown allows one interstitial per component, taken from the first network in this order
		// that is ready.
		if (ad_shown == false) {
			if(UnityEngine.Advertisements.Advertisement.IsReady()){	 
				UnityEngine.Advertisements.Advertisement.Show();             
				
			}else if(Heyzap.HZInterstitialAd.IsAvailable()){                                                                             
				Heyzap.HZInterstitialAd.fetch ();						     
				Heyzap.HZInterstitialAd.show ();					             
				
			}else if (admob.Admob.Instance ().isInterstitialReady ()) {	     
				admob.Admob.Instance ().showInterstitial ();		         
				// Loads the next admob interstitial after showing the current one.
				admob.Admob.Instance ().loadInterstitial ();				 
			}
			
			ad_shown = true;
			
		}




		// Records the finished level name and number under keys for the current mode; other modes
		// save nothing.
		if (PlayerPrefs.GetString("mode") == "free") {
			PlayerPrefs.SetString("level_complete_free",PlayerPrefs.GetString("level_name"));
			PlayerPrefs.SetInt("level_complete_free_num",PlayerPrefs.GetInt("level_num"));
			Debug.Log(PlayerPrefs.GetString("level_name"));
		}
		else if (PlayerPrefs.GetString("mode") == "racing") {
			PlayerPrefs.SetString("level_complete_racing",PlayerPrefs.GetString("level_name"));
			PlayerPrefs.SetInt("level_complete_racing_num",PlayerPrefs.GetInt("level_num"));
			Debug.Log(PlayerPrefs.GetString("level_name"));
		}
		else if (PlayerPrefs.GetString("mode") == "mission") {
			PlayerPrefs.SetString("level_complete_mission",PlayerPrefs.GetString("level_name"));
			PlayerPrefs.SetInt("level_complete_mission_num",PlayerPrefs.GetInt("level_num"));
			Debug.Log(PlayerPrefs.GetString("level_name"));
		}

		level_comp.enabled = false;
		// A near-zero time scale stalls physics and scaled timers while the end panel stays up.
		Time.timeScale = 0.000001f;
	}

	/// <summary>
	/// The failed sequence, also used for a finish in third place. It tries Heyzap before Unity
	/// Ads.
	/// </summary>
	IEnumerator Wait_1(){
		
		admob.Admob.Instance().removeBanner("defaultBanner");


		rcc_canvas.SetActive (false);
		// Unlike Wait, this also disables the dashboard component.
		rcc.enabled = false;
		
		
		yield return new WaitForSeconds(3);
			
			
		AudioListener.volume = 0.0f ;

	
		
		level_complete.SetActive(false);
		mini_map.SetActive(false);
		// Turns off the finish camera that a win would have enabled for this level number.
		finish_line_cam[PlayerPrefs.GetInt("level_num")-1].SetActive(false);
		timeout.enabled = false;
		level_failed.SetActive (true);
		
		admob.Admob.Instance().showBannerRelative (admob.AdSize.MediumRectangle, admob.AdPosition.BOTTOM_LEFT, 0,"defaultBanner");
		
		
		if (ad_shown == false) {
			
			if(Heyzap.HZInterstitialAd.IsAvailable()){                                                                             
				Heyzap.HZInterstitialAd.fetch ();						     
				Heyzap.HZInterstitialAd.show ();					             
				
			}else if(UnityEngine.Advertisements.Advertisement.IsReady()){	 
				UnityEngine.Advertisements.Advertisement.Show();             
				
			}else if (admob.Admob.Instance ().isInterstitialReady ()) {	     
				admob.Admob.Instance ().showInterstitial ();		         
				admob.Admob.Instance ().loadInterstitial ();				 
			}
			
			
			
			// Set even when no network was ready, so a later run never retries.
			ad_shown = true;
			
			
		}
		
		Time.timeScale = 0.000001f;

	}

}
