/*
 * Runs a cross-promotion reward check on Android. Start reads the device's android_id and, when
 * online, downloads a promotion record that CheckForRewards parses into the public fields. If the
 * promoted version is this game's own, the device is registered with the server. Otherwise the
 * server is asked whether this device has installed the promoted game: if so, gold is granted
 * unless the server reports it was already received; if not, a cached picture is shown on some
 * launches, with the picture downloaded on one launch and shown on later ones. PlayerPrefs keys
 * carry the cached version, the show counter and the gold between runs, and the static helpers
 * choose a writable persistent folder and save files into it, falling back from one folder to the
 * next.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;
using System.IO;


public class My_Reward_Server_System : MonoBehaviour {
	//CURRENT GAME VERSION ON ANDROID
	public int THIS_GAME_VERSION;

	public GameObject RewardPannelGO;
	public GameObject RewardImage;
	public bool isPaused;

	public string url=string.Empty;

	public string Saved_PictureLink;
	public int Saved_Version;
	public string Saved_GameLink;
	public string Saved_Video;
	public int Saved_RewardGold;
	public int Saved_RewardRepeat;
	public int Saved_StartRewardShowUp;

	private string android_id;

	//REWARD GOLD
	public GameObject GoldBorderGO;
	public Text GOLD_TEXT_REWARD;
	public Text GlobalGoldText;

	/// <summary>
	/// Value returned by the install check; the received-reward reply is compared with it.
	/// </summary>
	public int RewardInteger;

	public WWW wwwData;

	/// <summary>
	/// Filled in order by CheckForRewards from the seven '@'-terminated fields of the server reply.
	/// </summary>
	public string PictureLink;
	public int Version;
	public string GameLink;
	public string Video;
	public int RewardGold;
	public int RewardRepeat;
	public int StartRewardShowUp;
	/// <summary>
	/// Counts '@' terminators seen; it must be exactly 7 for the install check to run, and it is
	/// only ever incremented.
	/// </summary>
	public int DownloadCounterInt;

	private int SyncCounter;

	/// <summary>
	/// Reads the secure-settings android_id through JNI via the current activity's ContentResolver;
	/// every later request sends it as DeviceID.
	/// </summary>
	void Start () {
		AndroidJavaClass unityPlayer = new AndroidJavaClass ("com.unity3d.player.UnityPlayer");
		AndroidJavaObject currentActivity = unityPlayer.GetStatic<AndroidJavaObject>("currentActivity");

		AndroidJavaObject contentResolver = currentActivity.Call<AndroidJavaObject> ("getContentResolver");
		AndroidJavaClass settingsSecure = new AndroidJavaClass("android.provider.Settings$Secure");
		android_id = settingsSecure.CallStatic<string>("getString", contentResolver, "android_id");

		// When offline at start, no check is made for the rest of the session, because nothing
		// else starts CheckForRewards.
		if (Application.internetReachability != NetworkReachability.NotReachable) {
			StartCoroutine(CheckForRewards());
		}
	}


	void OnApplicationFocus () {
		if (isPaused && Application.internetReachability != NetworkReachability.NotReachable) {

		}
		isPaused = false;
	}

	void OnApplicationPause () {
		isPaused = true;
	}


	/// <summary>
	/// Posts the device id to the version-check endpoint and passes the pending request to a
	/// coroutine that waits for it.
	/// </summary>
	void CheckCurrentRewardInstalled () {
		WWWForm Curr_form = new WWWForm ();
		Curr_form.AddField ("DeviceID", android_id);
		WWW www3 = new WWW ("http://rewards.example/Rewards/CheckRewardVersion.php", Curr_form);
		StartCoroutine (Check_CurrentVersion_Installed_And_Started (www3));
	}

	/// <summary>
	/// The reply is an integer the server holds for this device, and unparsable text becomes 0. If
	/// it matches Version, the promoted game has reported in from this device, so the reward check
	/// follows; any other value leads to the picture or video path.
	/// </summary>
	IEnumerator Check_CurrentVersion_Installed_And_Started (WWW w) {
		yield return w;
		if (w.error == null) {
			int dummy;
			int.TryParse (w.text,out dummy);
			RewardInteger = dummy;
			if (RewardInteger == Version) {
				Debug.Log ("CURRENT VERSION INSTALLED " + RewardInteger.ToString ());
				WWWForm form = new WWWForm ();
				form.AddField ("DeviceID", android_id);
				WWW w2 = new WWW ("http://rewards.example/Rewards/CheckRewardRecieved.php", form);
				StartCoroutine (Check_IF_YOU_RECIEVED_REWARD (w2));
			} else {
				Debug.Log ("CURRENT VERSION NOT INSTALLED " + RewardInteger.ToString ());
				// Picture_Created_With_Version records which promoted version has its media ready;
				// until it equals Version nothing is shown and the media is fetched instead.
				int DownloadedVersionInt=PlayerPrefs.GetInt("Picture_Created_With_Version");
				Debug.Log ("DOWNLOADED PICTURE? "+DownloadedVersionInt.ToString());
				Debug.Log ("CURRENT VERSION "+Version.ToString());
				if (DownloadedVersionInt == Version) {
					int ShowCounterInt =PlayerPrefs.GetInt("RewardShowCounter_Local");
					// Example with StartRewardShowUp 2 and RewardRepeat 5: the counter values 0,
					// 2, 5 and 10 show the panel, while 1, 3 and 4 do not.
					if(ShowCounterInt==StartRewardShowUp || ShowCounterInt%RewardRepeat==0){
						if (Video=="true") {
							showVideo();
							RewardPannelGO.SetActive (true);
						}
						else {
							showPicture();
							RewardPannelGO.SetActive(true);
						}
					}
					// The counter advances on every launch that reaches here, shown or not; a
					// granted gold reward resets it to 0.
					ShowCounterInt++;
					PlayerPrefs.SetInt("RewardShowCounter_Local",ShowCounterInt);
				}else{
					// No file is downloaded for video: the version is marked ready at once, so the
					// next launch takes the show path.
					if(Video=="true"){
						Debug.Log ("DL VIDEO");
						PlayerPrefs.SetInt("Picture_Created_With_Version",Version);
					}else {
						Debug.Log ("DL IMAGE");
						// DownloadPicture sets the ready marker only after the file is written, so
						// a failed download is tried again on a later launch.
						StartCoroutine (DownloadPicture ());
					}
				}
			}
		}
	}

	public void HideRewardPanel () {
		RewardPannelGO.SetActive (false);

	}

	public void DownloadNewGameBtn () {
		Application.OpenURL (GameLink);
	}

	/// <summary>
	/// The reply is the reward version the server has recorded as received. If it equals
	/// RewardInteger (which equals Version here), nothing happens; otherwise RewardGold is added to
	/// the saved gold, shown, and the receipt is posted.
	/// </summary>
	IEnumerator Check_IF_YOU_RECIEVED_REWARD (WWW w) {
		yield return w;
		if (w.isDone && w.error == null) {
			int Recieved_Reward_Int=0;
			int.TryParse (w.text, out Recieved_Reward_Int);
			if (Recieved_Reward_Int == RewardInteger) {
				yield break;
			} else {
			//Gold Reward
				GoldBorderGO.gameObject.SetActive(true);
				GOLD_TEXT_REWARD.text=RewardGold.ToString();
				int GetCurrentGold=PlayerPrefs.GetInt("Gold");
				GetCurrentGold+=RewardGold;
				GlobalGoldText.text=GetCurrentGold.ToString();
				PlayerPrefs.SetInt("Gold",GetCurrentGold);
				// Restarts the picture show cycle from 0.
				PlayerPrefs.SetInt("RewardShowCounter_Local",0);
				WWWForm form2 = new WWWForm ();
				form2.AddField ("DeviceID",android_id);
				form2.AddField ("RecievedReward",Version);
				// The receipt request is started but not awaited, so its outcome isn't checked
				// here.
				WWW www2 = new WWW ("http://rewards.example/Rewards/InsertRecievedRewards.php", form2); 
			}
		}
	}

	void showVideo () {
		Debug.Log ("SHOOOW VIDEO");

		RewardPannelGO.SetActive (true);
	}

	protected IEnumerator PlayMovie () {
		yield return null;
	}

	/// <summary>
	/// Loads Reward&lt;Version&gt;.png from Application.persistentDataPath, the same file
	/// DownloadPicture writes. If the file is missing nothing is set, though the caller still
	/// activates the panel.
	/// </summary>
	void showPicture () {
		string DL_FileName="Reward"+Version.ToString()+".png";
		string docPath = Application.persistentDataPath + "/" + DL_FileName;
		Debug.Log (docPath);
		if (System.IO.File.Exists(docPath)) {
			Debug.Log ("SHOW SAVED IMAGE");
			// The 2x2 size is only a start; LoadImage resizes the texture to the decoded PNG.
			var tex = new Texture2D (2, 2, TextureFormat.ETC_RGB4, false);
			tex.LoadImage (System.IO.File.ReadAllBytes (docPath));
			if (tex != null) {
				// The sprite covers the whole texture with a centred pivot.
				Sprite Saved_Pic=Sprite.Create(tex,new Rect(0,0,tex.width,tex.height), new Vector2(0.5f, 0.5f));
				RewardImage.GetComponent<Image>().sprite=Saved_Pic;
				RewardImage.SetActive(true);
			}
		}
	}


	/// <summary>
	/// Splits the reply at each '@'. For example, "img@7@game@false@100@3@1@" gives PictureLink
	/// "img", Version 7, GameLink "game", Video "false", RewardGold 100, RewardRepeat 3 and
	/// StartRewardShowUp 1. Text after the last '@' is dropped, and fields past the seventh are
	/// counted but not stored.
	/// </summary>
	IEnumerator CheckForRewards () {
		string url = "http://rewards.example/Rewards/GetRewardInfos.php";
		WWW www3 = new WWW (url);
		yield return www3;
		string Reward_String = www3.text;
		string DummyString = string.Empty;

	
		for (int i = 0; i < Reward_String.Length; i++) {
			DummyString += Reward_String [i];
			if (Reward_String [i] == '@') {
				// Strips the terminator that was just appended, so a field can never contain '@'.
				DummyString=DummyString.Replace("@",string.Empty);
				DownloadCounterInt++;
				if(DownloadCounterInt==1){
					PictureLink=DummyString;
				}
				if(DownloadCounterInt==2){
					int dummy;
					// TryParse leaves 0 when a numeric field is not a number.
					int.TryParse(DummyString,out dummy);
					Version=dummy;
				}
				if(DownloadCounterInt==3){
					GameLink=DummyString;
				}
				if(DownloadCounterInt==4){
					Video=DummyString;
				}
				if(DownloadCounterInt==5){
					int dummy;
					int.TryParse(DummyString,out dummy);
					RewardGold=dummy;
				}
				if(DownloadCounterInt==6){
					int dummy;
					int.TryParse(DummyString,out dummy);
					RewardRepeat=dummy;
				}
				if(DownloadCounterInt==7){
					int dummy;
					int.TryParse(DummyString,out dummy);
					StartRewardShowUp=dummy;
				}
				DummyString=string.Empty;
			}
		}

		// Registers this device as running the promoted version; the request is not awaited.
		if (Version == THIS_GAME_VERSION) {
			WWWForm form = new WWWForm ();
			form.AddField ("DeviceID",android_id);
			form.AddField ("Version",THIS_GAME_VERSION);
			WWW www = new WWW ("http://rewards.example/Rewards/InsertRewards.php",form); 
		} else {
			// The install check runs only when all seven fields arrived.
			if(DownloadCounterInt==7){
				CheckCurrentRewardInstalled();
				Debug.Log ("YEH CHECKED REWARDS");
			}
		}
	}

	/// <summary>
	/// Fetches PictureLink and saves the bytes as Reward&lt;Version&gt;.png. Only on success is the
	/// ready marker set, which lets a later launch show the picture.
	/// </summary>
	IEnumerator DownloadPicture () {
		Debug.Log ("PIC LINK "+PictureLink);
		WWW www3 = new WWW (PictureLink);
		yield return www3;
		if (www3.error == null) {
		    Debug.Log("DL IMAGE");
			string DL_FileName="Reward"+Version.ToString()+".png";
			string docPath = Application.persistentDataPath + "/" + DL_FileName;
			Debug.Log (docPath);
			System.IO.File.WriteAllBytes(docPath, www3.bytes);
			Debug.Log("DOWNLOADED PICUTRE");
			PlayerPrefs.SetInt ("Picture_Created_With_Version", Version);
		}
	}



	/// <summary>
	/// Probes writability by creating and deleting a randomly named file; a missing directory or
	/// any exception gives false.
	/// </summary>
	public static bool IsDirectoryWritable (string path) {
		try {
			if (!Directory.Exists (path)) {
				return false;
			}
			string file = Path.Combine (path, Path.GetRandomFileName ());
			using (FileStream fs = File.Create (file, 1))
			{

			}
			File.Delete (file);
			return true;
		} catch {
			return false;
		}
	}
	
	/// <summary>
	/// Joins the components into an absolute path from the root; for example,
	/// ("data","data",id,"files") gives /data/data/id/files on Android. Returns null if the parent
	/// folder is missing or the folder can't be written, and creates the last folder when needed.
	/// </summary>
	static string GetPersistentDataPath (params string[] components) {
		try {
			string path = Path.DirectorySeparatorChar + String.Join (""+Path.DirectorySeparatorChar, components);
			if (!Directory.GetParent (path).Exists) {
				return null;
			}
			if (!Directory.Exists (path)) {
				Debug.Log ("creating directory: " + path);
				Directory.CreateDirectory (path);
			}
			if (!IsDirectoryWritable (path)) {
				Debug.LogWarning ("persistent data path not writable: " + path);
				return null;
			}
			return path;
		} catch (Exception e) {
			Debug.LogException (e);
			return null;
		}
	}
	
	/// <summary>
	/// Returns Unity's own path in the editor or when not playing. On a device it tries the
	/// emulated shared storage first, then the app's private data folder, and returns null if
	/// neither is usable.
	/// </summary>
	public static string persistentDataPathInternal {
		get {
			if (Application.isEditor || !Application.isPlaying) {
				return Application.persistentDataPath;
			}
			string path = null;
			if (string.IsNullOrEmpty (path)) {
				path = GetPersistentDataPath ("storage", "emulated", "0", "Android", "data", Application.bundleIdentifier, "files");
			}
			if (string.IsNullOrEmpty (path)) {
				path = GetPersistentDataPath ("data", "data", Application.bundleIdentifier, "files");
			}
			return path;
		}
	}

	/// <summary>
	/// Tries three external card locations in order; returns null in the editor, when not playing,
	/// or when none is usable.
	/// </summary>
	public static string persistentDataPathExternal {
		get {
			if (Application.isEditor || !Application.isPlaying) {
				return null;
			}
			string path = null;
			if (string.IsNullOrEmpty (path)) {
				path = GetPersistentDataPath ("storage", "sdcard0", "Android", "data", Application.bundleIdentifier, "files");
			}
			if (string.IsNullOrEmpty (path)) {
				path = GetPersistentDataPath ("storage", "sdcard1", "Android", "data", Application.bundleIdentifier, "files");
			}
			if (string.IsNullOrEmpty (path)) {
				path = GetPersistentDataPath ("mnt", "sdcard", "Android", "data", Application.bundleIdentifier, "files");
			}
			return path;
		}
	}
	
	/// <summary>
	/// Filled on first access, so the list reflects storage as it was at that moment for the rest
	/// of the session.
	/// </summary>
	private static string[] _persistentDataPaths;

	/// <summary>
	/// The order is internal, then external, then Unity's path if not already listed; SaveData
	/// tries the folders in this order, and at most three are listed.
	/// </summary>
	public static string[] persistentDataPaths {
		get {
			if (_persistentDataPaths == null) {
				List<string> paths = new List<string> ();
				if (!string.IsNullOrEmpty (persistentDataPathInternal)) {
					paths.Add (persistentDataPathInternal);
				}
				if (!string.IsNullOrEmpty (persistentDataPathExternal)) {
					paths.Add (persistentDataPathExternal);
				}
				if (!string.IsNullOrEmpty (Application.persistentDataPath) && !paths.Contains (Application.persistentDataPath)) {
					paths.Add (Application.persistentDataPath);
				}
				_persistentDataPaths = paths.ToArray ();
			}
			return _persistentDataPaths;
		}
	}

	/// <summary>
	/// First preferred folder, or null when no folder was usable.
	/// </summary>
	public static string persistentDataPath {
		get {
			return persistentDataPaths.Length > 0 ? persistentDataPaths [0] : null;
		}
	}

	/// <summary>
	/// Returns the full path in the first folder that already holds the file; returns null for an
	/// empty relativePath or when no folder holds the file.
	/// </summary>
	public static string GetPersistentFile (string relativePath) {
		if (string.IsNullOrEmpty (relativePath)) {
			return null;
		}
		foreach (string path in persistentDataPaths) {
			if (FileExists (path, relativePath)) {
				return Path.Combine (path, relativePath);
			}
		}
		return null;
	}
	
	/// <summary>
	/// Overwrites an existing copy wherever it is found. If there is no copy, or the write fails
	/// (the partial file is then deleted), it falls back to the ordered folder list starting at
	/// index 0.
	/// </summary>
	public static bool SaveData (string relativePath, byte[] data) {
		string path = GetPersistentFile (relativePath);
		if (string.IsNullOrEmpty (path)) {
			return SaveData (relativePath, data, 0);
		} else {
			try {
				File.WriteAllBytes (path, data);
				return true;
			} catch (Exception e) {
				Debug.LogWarning ("couldn't save data to: " + path);
				Debug.LogException (e);
				if (File.Exists (path)) {
					File.Delete (path);
				}
				return SaveData (relativePath, data, 0);
			}
		}
	}

	/// <summary>
	/// Writes into folder pathIndex, creating the subfolders of relativePath as needed. On failure
	/// it deletes any partial file and recurses to the next index, returning false after the last
	/// one.
	/// </summary>
	private static bool SaveData (string relativePath, byte[] data, int pathIndex) {
		if (pathIndex < persistentDataPaths.Length) {
			string path = Path.Combine (persistentDataPaths [pathIndex], relativePath);
			try {
				string dir = Path.GetDirectoryName (path);
				if (!Directory.Exists (dir)) {
					Debug.Log ("creating directory: " + dir);
					Directory.CreateDirectory (dir);
				}
				File.WriteAllBytes (path, data);
				return true;
			} catch (Exception e) {
				Debug.LogWarning ("couldn't save data to: " + path);
				Debug.LogException (e);
				if (File.Exists (path)) {
					File.Delete (path);
				}
				return SaveData (relativePath, data, pathIndex + 1);
			}
		} else {
			Debug.LogWarning ("couldn't save data to any persistent data path");
			return false;
		}
	}

	/// <summary>
	/// Requires the folder itself to exist as well as the file inside it.
	/// </summary>
	public static bool FileExists (string path, string relativePath) {
		return Directory.Exists (path) && File.Exists (Path.Combine (path, relativePath));
	}
}
