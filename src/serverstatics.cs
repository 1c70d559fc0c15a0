/*
 * Loads ad settings from serverUrl in a persistent object and paces AdMob interstitials with a
 * shared static timer. When the PlayerPrefs value read in Start equals 56, only Unity Ads is
 * initialized and the timer is never created, and OnDisable, ShowBaby and UpdateAds return early
 * on that same check. Otherwise, the elapsed timer sets showEn, ShowBaby shows the interstitial
 * and restarts the timer, and UpdateAds requests the next one.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using System.Collections;

public class serverstatics : MonoBehaviour {

	public string serverUrl="";
	public string installServerUrl="";
	
	public static bool admobEnable=false;
	public static bool appnextEnable=false;
	public static int addRefreshTime;
	
	private static bool togleShow;
	
	private static System.Timers.Timer adTimer;
	
	private string AdmobPub="YOUR_ADMOB_INTERSTITIAL_ID";
	private string UnityAdsID="YOUR_UNITY_ADS_GAME_ID";

	public static bool showEn;
	public static bool admobUpdate;
	public static bool appnextUpdate;
	public static bool unityadsUpdate;

	void Awake(){
		DontDestroyOnLoad(transform.gameObject);
	}

	// Use this for initialization
	void Start () {
		if(PlayerPrefs.GetInt("asdqwe123123",0) == 56 )
		{
			StartCoroutine(LoadingUnityAds());
			return;
		}
		// The coroutine runs only up to its first yield here, so adTimer exists before the
		// coroutine sets its interval.
		StartCoroutine(LoadServerSettings());
		
		adTimer = new System.Timers.Timer();
		adTimer.Elapsed += AdTimer_Elapsed;
		// Starts at one minute; LoadServerSettings replaces the interval once the server replies.
		adTimer.Interval = 60000; //second *1000  1Minutes
		adTimer.Start();
	}

	void OnDisable(){
		if(PlayerPrefs.GetInt("asdqwe123123",0) == 56 )
		{ return; }
		adTimer.Stop();
		adTimer.Dispose();
	}
	
	private void AdTimer_Elapsed(object sender, System.Timers.ElapsedEventArgs e){
		showEn = true;
		adTimer.Stop();
	}
	
	private IEnumerator LoadingUnityAds()
	{
		
		Advertisement.Initialize(UnityAdsID);
		yield return null;
	}

	/// <summary>
	/// Expects colon-separated fields, where "0" turns a network off and any other value turns it
	/// on, and the third field gives seconds between interstitials; for example "1:0:90" enables
	/// AdMob, disables appnext and sets a 90000 ms interval.
	/// </summary>
	private IEnumerator LoadServerSettings(){
		WWW www = new WWW(serverUrl);
		yield return www;
		
		if(string.IsNullOrEmpty(www.error)){
			string[] parse = www.text.Split(':');
			if(parse[0]=="0")
			{ admobEnable=false; }
			else
			{ admobEnable = true;	}
			 
			if(parse[1]=="0")
			{ appnextEnable = false;	}
			else
			{ appnextEnable = true;	}
			
			addRefreshTime = System.Convert.ToInt32(parse[2]);
			adTimer.Interval = 1000*addRefreshTime;
			
			Debug.Log("Server = "+admobEnable+":"+appnextEnable+":"+addRefreshTime);

			if(Application.platform == RuntimePlatform.Android) {
				if(admobEnable){
					Prime31.AdMobAndroid.requestInterstital(AdmobPub);
				}
				Advertisement.Initialize(UnityAdsID);
			}
		}
	}

	public static void ShowVideoAdd(){
		Advertisement.Show();
	}

	public static void ShowBaby(){
		if(PlayerPrefs.GetInt("asdqwe123123",0) == 56 )
		{
			return; 
		}
		if(showEn){
			showEn=false;
			adTimer.Start();
			
			Prime31.AdMobAndroid.displayInterstital();
			admobUpdate = true;
		}
	}
	
		public void UpdateAds(){
			if(PlayerPrefs.GetInt("asdqwe123123",0) == 56 )
			{
				StartCoroutine(LoadingUnityAds());
				return; 
			}
			if(admobUpdate){
				admobUpdate=false;
				Prime31.AdMobAndroid.requestInterstital(AdmobPub);
			}

			if(unityadsUpdate){
				unityadsUpdate=false;
				Advertisement.Initialize(UnityAdsID);
			}
		}
}
