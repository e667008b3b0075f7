/*
 * Applies command-line settings to the game's saved parameters and then reports them. It loads the
 * stored values into GameParams first. For each argument it sets one GameParams field and calls
 * that field's own save method. It then plays one sound through PlaySound and prints every value
 * as it stands.
 */
using System;
using UnityEngine;

/// <summary>
/// Does the game's part: loads the saved data, sets and saves what each key=value argument names,
/// plays one sound and prints each value as it then stands.
/// </summary>
public class Program {

	public static void Main(string[] args) {
		// Loading first means that values no argument names print as they were stored, not as
		// defaults.
		GameParams.GetSaveData();

		foreach (string arg in args) {
			int n;
			if (arg == "sound=on" || arg == "sound=off") {
				GameParams.sound = arg == "sound=on";
				GameParams.SaveSound();
			} else if (arg.StartsWith("best=") && int.TryParse(arg.Substring(5), out n)) {
				GameParams.bestScore = n;
				GameParams.SaveBestScore();
			} else if (arg.StartsWith("coin=") && int.TryParse(arg.Substring(5), out n)) {
				GameParams.coin = n;
				GameParams.SaveCoin();
			} else if (arg == "control=touch" || arg == "control=tilt") {
				GameParams.controlType = arg == "control=touch" ? GameParams.TOUCH : GameParams.TILT;
				GameParams.SaveControlType();
			} else if (arg.StartsWith("fb=") && arg.Length > 3) {
				GameParams.fbList.Add(arg.Substring(3));
				GameParams.SaveFbList();
			} else if (arg == "expire") {
				GameParams.expire_at = DateTime.Now + GameParams.CACHED_TIME;
				GameParams.SaveExpire();
			} else if (arg == "rated") {
				GameParams.doRated = true;
				GameParams.SaveDoRated();
			} else {
				Console.WriteLine("usage: example [sound=on|off] [best=N] [coin=N] [control=touch|tilt] [fb=NAME]... [expire] [rated]");
			}
		}

		GameParams.PlaySound(new AudioSource(), 0.5f);

		Console.WriteLine("sound: " + (GameParams.sound ? "on" : "off"));
		Console.WriteLine("best score: " + GameParams.bestScore);
		Console.WriteLine("coins: " + GameParams.coin);
		Console.WriteLine("control: " + (GameParams.controlType == GameParams.TILT ? "tilt" : "touch"));
		Console.WriteLine("friends: " + string.Join(", ", GameParams.fbList));
		Console.WriteLine("expire_at: " + GameParams.expire_at);
		Console.WriteLine("rated: " + (GameParams.doRated ? "yes" : "no"));
	}
}
