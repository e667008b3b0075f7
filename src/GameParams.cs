/*
 * Keeps global game settings and state in static fields that any caller shares, and persists
 * selected values through Unity PlayerPrefs. GetSaveData reads each value only when its key
 * exists, so values that were never saved keep the defaults declared here. Each Save method writes
 * one value and calls PlayerPrefs.Save to flush it at once.
 */
using System;
using UnityEngine;
using System.Linq;
using System.Collections.Generic;

[System.Serializable]
public class GameParams {

	public GameParams() {
	
	}

	public static int VERSION_CODE = 25;
	public static int HOME_SCENE = 0;
	public static int GAME_SCENE = 1;

	public static int TOUCH = 0;
	public static int TILT = 1;
	public static int controlType = TOUCH;


	public static RoundParams[] round0 = new RoundParams[] {
		new RoundParams(0.37f, 0.25f, 0.2f, 0.15f, 0f, 0.03f, 4, 2, 42),
		new RoundParams(0.37f, 0.25f, 0.2f, 0.15f, 0f, 0.03f, 4, 2, 41),
		
		new RoundParams(0.30f, 0.30f, 0.22f, 0.15f, 0f, 0.03f, 3, 2, 40),

		new RoundParams(0.30f, 0.25f, 0.27f, 0.15f, 0f, 0.03f, 3, 2, 40),
	};

	public static RoundParams[] round1 = new RoundParams[] {
		new RoundParams(0.25f, 0.37f, 0.2f, 0.15f, 0f, 0.03f, 4, 2, 42),
		new RoundParams(0.25f, 0.37f, 0.2f, 0.15f, 0f, 0.03f, 4, 2, 41),
		
		new RoundParams(0.25f, 0.35f, 0.22f, 0.15f, 0f, 0.03f, 3, 2, 40),

		new RoundParams(0.20f, 0.25f, 0.37f, 0.15f, 0f, 0.03f, 3, 2, 40),
	};

	public static float S = 0;
	public static float S_TO_PASS = 1300;
	public static float Y_DISTANCE = 22.6f;
	public static float MINI_CAR_START_Y = -3.31f;
	/// <summary>
	/// Static fields are initialized in textual order, so S_TO_PASS and MINI_CAR_START_Y must stay
	/// above this line; otherwise it would read zeros. Worked value: (4 - (-3.31)) / 1300 = 7.31 /
	/// 1300 ≈ 0.005623.
	/// </summary>
	public static float MINI_DELTA = (4 - MINI_CAR_START_Y) / S_TO_PASS;
	public static float MAP_MIN_Y = -5.6f;

	public static int COINS_PER_FRIEND = 2;
	public static int COINS_PER_VIDEO_ADS = 5;
	public static int EXCLUDE_SIZE_LIST = 50;

	/// <summary>
	/// 120 hours, that is five days.
	/// </summary>
	public static TimeSpan CACHED_TIME = new TimeSpan(120, 0, 0);
	public static DateTime expire_at = DateTime.MinValue;

	// Parameters of Gameplay and Game levels.
	public static float displaySpeed = 400.0f;
	public static float timePerSecond = 0.8f;
	public static int seconds = 100;
	public static int score = 0;

	public static bool isGameOver = false;
	public static bool finishStartSound = false;
	public static bool sound = true;
	public static int bestScore = 0;
	public static int coin = 5;

	public static List<string> fbList = new List<string>();

	public static bool rateShown = false;
	public static bool doRated = false;

	public static bool supermanHasFly = false;  // Check to show the music superman
	public static bool playerHasCrash = false;  // Check to play the last round

	private static string SOUND_KEY = "adjflakjdfadfjs.sound";
	private static string BEST_KEY = "adjflakjdfadfjs.best";
	private static string CONTROL_TYPE_KEY = "adjflakjdfadfjs.controltype";
	private static string FB_KEY = "adjflakjdfadfjs.FB";
	private static string EXPIRE_KEY = "adjflakjdfadfjs.expire";
	private static string COIN_KEY = "adjflakjdfadfjs.coin";
	private static string DO_RATED_KEY = "adjflakjdfadfjs.rated";

	public static void PlaySound(AudioSource au, float delay = 0) {
		// Nothing plays while sound is off. The delay is in seconds, as PlayDelayed expects.
		if (sound) {
			au.PlayDelayed(delay);
		}
	}

	public static void GetSaveData() {

		if(PlayerPrefs.HasKey(SOUND_KEY)) {
			sound = PlayerPrefs.GetInt(SOUND_KEY) != 0;
		}

		if(PlayerPrefs.HasKey(BEST_KEY)) {
			bestScore = PlayerPrefs.GetInt(BEST_KEY);
		}

		if(PlayerPrefs.HasKey(COIN_KEY)) {
			coin = PlayerPrefs.GetInt(COIN_KEY);
		}

		if(PlayerPrefs.HasKey(CONTROL_TYPE_KEY)) {
			controlType = PlayerPrefs.GetInt(CONTROL_TYPE_KEY);
		}

		if(PlayerPrefs.HasKey(FB_KEY)) {
			string friends = PlayerPrefs.GetString(FB_KEY);
			// RemoveEmptyEntries makes an empty saved string load as an empty list. A saved name
			// that contains '|' comes back as several entries.
			string [] names = friends.Split(new string[] {"|"}, StringSplitOptions.RemoveEmptyEntries);
			// The list is cleared first so loading replaces its contents rather than appending
			// duplicates.
			fbList.Clear();
			fbList.AddRange(names);
		}

		if(PlayerPrefs.HasKey(EXPIRE_KEY)) {
			string expireString = PlayerPrefs.GetString(EXPIRE_KEY);
			// This expects the decimal Int64 text that SaveExpire writes. Convert.ToInt64 throws
			// on text that is not a number.
			long t = Convert.ToInt64(expireString);
			expire_at = DateTime.FromBinary(t);
		}

		if(PlayerPrefs.HasKey(DO_RATED_KEY)) {
			doRated = PlayerPrefs.GetInt(DO_RATED_KEY) != 0;
		}
	}

	public static void SaveSound() {
		// Stored as 1 or 0; GetSaveData treats any nonzero value as true.
		int isSound = sound? 1 : 0;
		PlayerPrefs.SetInt(SOUND_KEY, isSound);
		PlayerPrefs.Save();
	}

	public static void SaveBestScore() {
		PlayerPrefs.SetInt(BEST_KEY, bestScore);
		PlayerPrefs.Save();
	}

	public static void SaveCoin() {
		PlayerPrefs.SetInt(COIN_KEY, coin);
		PlayerPrefs.Save();
	}

	public static void SaveControlType() {
		PlayerPrefs.SetInt(CONTROL_TYPE_KEY, controlType);
		PlayerPrefs.Save();
	}

	public static void SaveFbList() {
		// The '|' separator must match the one GetSaveData splits on.
		string friends = string.Join("|", fbList);
		Debug.Log(friends);
		PlayerPrefs.SetString(FB_KEY, friends);
		PlayerPrefs.Save();
	}

	public static void SaveExpire() {
		// ToBinary keeps the DateTimeKind as well as the ticks, so FromBinary restores both on
		// load.
		string expireDate = expire_at.ToBinary().ToString();

		PlayerPrefs.SetString(EXPIRE_KEY, expireDate);
		PlayerPrefs.Save();
	}
	
	public static void SaveDoRated() {
		int did = doRated ? 1 : 0;
		PlayerPrefs.SetInt(DO_RATED_KEY, did);
		PlayerPrefs.Save();
	}
}
