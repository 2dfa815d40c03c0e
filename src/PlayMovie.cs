/*
 * Runs the opening sequence. Start either checks the network, or goes straight to the intro movie
 * when the saved NoCommercial value is nonzero. The movie is followed by an asynchronous load of
 * the MainMenu scene. A failed check shows the no-connection object, and the two public test
 * methods let a caller retry using only the device's reachability flag.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;


		public class PlayMovie : MonoBehaviour {

		public GameObject InternetConnectionGO;
		public Sprite NewSplashScreenIMG;
		public Image LoadingScreenImage;

		public string OnlineString;

		public GameObject LoadingScreen;
		public GameObject LoadingCircle;

	// Use this for initialization
	void Start () {
		// GetInt returns 0 for an unset key, so a first launch takes the server check.
		if (PlayerPrefs.GetInt("NoCommercial") == 0) {

			WWWForm testReceipt = new WWWForm();
			testReceipt.AddField("DeviceID", "123");

			WWW w2 = new WWW("http://203.0.113.10/Online.php", testReceipt);

			StartCoroutine(DownloadFunc(w2));

		} else {
			StartCoroutine (PlayStartMovie ());
		}
	
	}


	public void ShowNoInternetConnection(){
		InternetConnectionGO.SetActive (true);
	}


	IEnumerator DownloadFunc (WWW w2) {
		
		yield return w2;

		// On an error, OnlineString keeps its earlier value, and that value is what gets compared
		// below.
		if (w2.error == null)
		{
			OnlineString = w2.text;


		}
		if (w2.isDone)
		{
			Debug.Log(""+ OnlineString);

			if (OnlineString == "YouAreOnline")
			{
				StartCoroutine (PlayStartMovie());

			} else {
				ShowNoInternetConnection ();
			}

		}
	}



	public void TestInternetConnection(){
		if (Application.internetReachability != NetworkReachability.NotReachable) {
			StartCoroutine (PlayStartMovie());
		} else {
			ShowNoInternetConnection ();
		}
	
	}


	/// <summary>
	/// Unlike TestInternetConnection, nothing happens while the device is unreachable.
	/// </summary>
	public void TestInternetConnectionRetry(){
		if (Application.internetReachability != NetworkReachability.NotReachable) {
			StartCoroutine (PlayStartMovie());
		}
	
	}



	protected IEnumerator PlayStartMovie()
	{
		Handheld.PlayFullScreenMovie("Intro.mp4", Color.black, FullScreenMovieControlMode.CancelOnInput);
		yield return new WaitForSeconds(0.5f);

		LoadLevel ();

	}


	void ImageSwap()
	{
		LoadingScreenImage.sprite = NewSplashScreenIMG;
		LoadingCircle.SetActive (false);
	
	}



	IEnumerator StartLoading(string LevelName)
	{
		AsyncOperation async = Application.LoadLevelAsync(LevelName);
		while (!async.isDone) {
			Debug.Log (async.progress);
			yield return async;
		}

	}

	public void LoadLevel()
	{
			StartCoroutine ("StartLoading", "MainMenu");
	
	
	}
}
