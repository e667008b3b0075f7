/*
 * Checks GameParams through its static fields: saved values and the friends list must come back
 * from GetSaveData, PlaySound must write only while sound is on, and both round tables must hold
 * four rounds whose chances sum to one. The fields are shared between tests, so each of the first
 * three sets what it checks.
 */
using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using Xunit;

public class GameParamsTests {

	[Fact]
	public void EachSavedValueComesBackFromGetSaveData() {
		DateTime expire = new DateTime(2026, 12, 19, 8, 30, 0, DateTimeKind.Utc);
		GameParams.sound = false;
		GameParams.bestScore = 300;
		GameParams.coin = 12;
		GameParams.controlType = GameParams.TILT;
		GameParams.fbList = new List<string> { "Ann", "Bo" };
		GameParams.expire_at = expire;
		GameParams.doRated = true;
		GameParams.SaveSound();
		GameParams.SaveBestScore();
		GameParams.SaveCoin();
		GameParams.SaveControlType();
		GameParams.SaveFbList();
		GameParams.SaveExpire();
		GameParams.SaveDoRated();

		// Changing every field after saving shows that the asserted values come from GetSaveData
		// and not from memory left over.
		GameParams.sound = true;
		GameParams.bestScore = 0;
		GameParams.coin = 5;
		GameParams.controlType = GameParams.TOUCH;
		GameParams.fbList = new List<string>();
		GameParams.expire_at = DateTime.MinValue;
		GameParams.doRated = false;
		GameParams.GetSaveData();

		Assert.False(GameParams.sound);
		Assert.Equal(300, GameParams.bestScore);
		Assert.Equal(12, GameParams.coin);
		Assert.Equal(GameParams.TILT, GameParams.controlType);
		Assert.Equal(new[] { "Ann", "Bo" }, GameParams.fbList);
		Assert.Equal(expire, GameParams.expire_at);
		Assert.True(GameParams.doRated);
	}

	[Fact]
	public void FriendsListLoadsAsSavedEvenWhenEmptyOrLoadedTwice() {
		GameParams.fbList = new List<string>();
		GameParams.SaveFbList();
		GameParams.GetSaveData();
		Assert.Empty(GameParams.fbList);

		GameParams.fbList = new List<string> { "Ann", "Bo" };
		GameParams.SaveFbList();
		GameParams.GetSaveData();
		// Loading twice checks that the list is replaced, not appended to, so it must still hold
		// exactly two names.
		GameParams.GetSaveData();
		Assert.Equal(new[] { "Ann", "Bo" }, GameParams.fbList);
	}

	[Fact]
	public void PlaySoundPlaysWithItsDelayOnlyWhileSoundIsOn() {
		TextWriter console = Console.Out;
		StringWriter output = new StringWriter();
		// AudioSource writes its message to the console, so capturing Console.Out shows whether
		// anything played.
		Console.SetOut(output);
		try {
			GameParams.sound = true;
			GameParams.PlaySound(new AudioSource(), 2);
			Assert.Equal("AudioSource plays after 2 seconds", output.ToString().Trim());

			output.GetStringBuilder().Clear();
			GameParams.sound = false;
			GameParams.PlaySound(new AudioSource(), 2);
			Assert.Equal("", output.ToString());
		} finally {
			Console.SetOut(console);
		}
	}

	[Fact]
	public void EachRoundsSixChancesAddUpToOne() {
		foreach (RoundParams[] rounds in new[] { GameParams.round0, GameParams.round1 }) {
			Assert.Equal(4, rounds.Length);
			foreach (RoundParams round in rounds) {
				float sum = round.chance0 + round.chance1 + round.chance2 + round.chance3 + round.chance4 + round.chance5;
				// Six float additions need not round to exactly 1, so the sum is compared within
				// 0.0001.
				Assert.Equal(1f, sum, 0.0001f);
			}
		}
	}
}
