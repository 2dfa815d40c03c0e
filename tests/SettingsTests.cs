/*
 * Drives the settings scripts through hand-built scenes: the options menu's quality, shadow and
 * camera steps and what they save, the shadow objects' start state with nothing saved, the sound
 * toggle, the FPS label and the camera letterboxing. Each test builds its objects through
 * Scene.Make so fields are set before Awake, runs frames so Start and Update run, then checks
 * activeSelf, QualitySettings, Time.timeScale and PlayerPrefs.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class SettingsTests : EngineTest
{
	/// <summary>
	/// Each toggled pair starts with the full-resolution, shadows-off and far-camera side shown and
	/// the other hidden, so a step that swaps them shows in activeSelf.
	/// </summary>
	OptionsMenu Options()
	{
		return Scene.Make<OptionsMenu>(o =>
		{
			o.FullRes = Scene.Object("FullRes");
			o.LowRes = Scene.Object("LowRes", false);
			o.ShadowOFFgo = Scene.Object("ShadowOFF");
			o.ShadowONgo = Scene.Object("ShadowON", false);
			o.CamFar = Scene.Object("CamFar");
			o.CamClose = Scene.Object("CamClose", false);
			o.OptionsBorderGO = Scene.Object("OptionsBorder", false);
		});
	}

	[Fact]
	public void Options_SetQualityShadowsAndCameraAndSaveThem()
	{
		// A saved 1 is the shadows-off step; one ForwardShadow moves it to 2 with a shadow
		// distance of 15.
		PlayerPrefs.SetInt("Shadows", 1);
		OptionsMenu o = Options();
		PlayerLoop.Frame();
		o.ShowOptionsMenu();
		Assert.Equal(0f, Time.timeScale);
		Assert.True(o.OptionsBorderGO.activeSelf);

		o.Forward();
		o.ForwardShadow();
		o.CamForward();

		Assert.Equal(2, QualitySettings.masterTextureLimit);
		Assert.True(o.LowRes.activeSelf);
		Assert.False(o.FullRes.activeSelf);
		Assert.Equal(15f, QualitySettings.shadowDistance);
		Assert.True(o.ShadowONgo.activeSelf);
		Assert.True(o.CamClose.activeSelf);
		Assert.Equal(2, PlayerPrefs.GetInt("QualitySettings"));
		Assert.Equal(2, PlayerPrefs.GetInt("Shadows"));
		Assert.Equal(1, PlayerPrefs.GetInt("CamView"));

		o.BackShadow();
		o.Back();
		Assert.Equal(0f, QualitySettings.shadowDistance);
		Assert.Equal(1, QualitySettings.masterTextureLimit);
		o.Accept();
		Assert.Equal(1f, Time.timeScale);
		Assert.False(o.OptionsBorderGO.activeSelf);
	}

	[Fact]
	public void Options_WithNothingSavedShadowsStartOff_AsTheShadowObjectsStoreIt()
	{
		// Set high beforehand so the 0 asserted below proves the scripts wrote it.
		QualitySettings.shadowDistance = 150f;
		OptionsMenu o = Options();
		// The object flagged with ShadowGOBool stays shown while shadows are off, and the
		// unflagged one is hidden.
		GameObject blob = Scene.Make<ShadowObjectsOn>(s => s.ShadowGOBool = true).gameObject;
		GameObject real = Scene.Make<ShadowObjectsOn>().gameObject;
		Scene.Make<OptionScript>();
		PlayerLoop.Frame();

		Assert.Equal(0f, QualitySettings.shadowDistance);
		Assert.Equal(1, PlayerPrefs.GetInt("Shadows"));
		Assert.True(blob.activeSelf);
		Assert.False(real.activeSelf);

		o.ForwardShadow();
		Assert.Equal(15f, QualitySettings.shadowDistance);
		Assert.Equal(1, QualitySettings.masterTextureLimit);
	}

	[Fact]
	public void SoundButton_SavedOffMutesTheSourcesAndSoundOnPlaysThemAgain()
	{
		// A saved 2 stands for sound off: the first frame shows the red "Sound OFF" state and
		// disables the listed objects' AudioSource.
		PlayerPrefs.SetInt("SoundON", 2);
		GameObject music = Scene.Object("Music");
		AudioSource source = music.AddComponent<AudioSource>();
		SoundsOffBtn btn = Scene.Make<SoundsOffBtn>(b =>
		{
			b.gameObject.AddComponent<Image>();
			b.SoundText = Scene.Text("SoundText");
			b.SoundsGO = new[] { music };
		});
		PlayerLoop.Frame();
		Assert.Equal("Sound OFF", btn.SoundText.text);
		Assert.Equal(Color.red, btn.GetComponent<Image>().color);
		Assert.False(source.enabled);

		btn.SoundONBtnClick();

		Assert.Equal("Sound ON", btn.SoundText.text);
		Assert.Equal(1, PlayerPrefs.GetInt("SoundON"));
		Assert.True(source.enabled);
		Assert.True(music.activeSelf);
	}

	[Fact]
	public void FpsCounter_ShowsTheFramesPerSecondEveryHalfSecondColouredByRate()
	{
		Text fps = Scene.Make<Text>(null, "FPS");
		fps.gameObject.AddComponent<HUDFPS>();

		// 16 frames of 1/32 s make half a second, so 16 / 0.5 = 32 per second; the two 0.25 s
		// frames below give 2 / 0.5 = 4, shown in red.
		PlayerLoop.Run(16, 1f / 32f);
		Assert.Equal("FPS: 32", fps.text);
		Assert.Equal(Color.green, fps.color);

		PlayerLoop.Run(2, 0.25f);
		Assert.Equal("FPS: 4", fps.text);
		Assert.Equal(Color.red, fps.color);
	}

	[Fact]
	public void AspectUtility_FitsA16To9ViewWithBarsOnOtherScreens()
	{
		try
		{
			// 1024/768 is 1.333 against 16/9 = 1.778, so the view keeps 1.333 / 1.778 = 0.75 of
			// the height with bars of (1 - 0.75) / 2 = 0.125; at 2520/1080 = 2.333 it keeps 1.778
			// / 2.333 = 0.762 of the width with side bars of 0.119.
			Screen.width = 1024;
			Screen.height = 768;
			Camera fourThree = Scene.Make<Camera>();
			fourThree.gameObject.AddComponent<AspectUtility>();
			PlayerLoop.Frame();
			Assert.Equal(0.75f, fourThree.rect.height, 3);
			Assert.Equal(0.125f, fourThree.rect.y, 3);

			Screen.width = 2520;
			Screen.height = 1080;
			Camera wide = Scene.Make<Camera>();
			wide.gameObject.AddComponent<AspectUtility>();
			PlayerLoop.Frame();
			Assert.Equal(0.762f, wide.rect.width, 3);
			Assert.Equal(0.119f, wide.rect.x, 3);
		}
		finally
		{
			// Screen size is global, so it goes back to 1280 by 720 even when an assert fails.
			Screen.width = 1280;
			Screen.height = 720;
		}
	}
}
