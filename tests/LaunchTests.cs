using UnityEngine;
using Xunit;

public class LaunchTests : EngineTest
{
	[Fact]
	public void IntroGate_BoughtVersion_SkipsTheCheckAndLoadsTheMainMenuAfterTheMovie()
	{
		PlayerPrefs.SetInt("NoCommercial", 1);
		PlayMovie movie = Scene.Make<PlayMovie>(m => m.InternetConnectionGO = Scene.Object("NoConnection", false));

		PlayerLoop.Run(10);
		Assert.Equal("Intro.mp4", Handheld.playedMovie);
		Assert.Null(Application.requestedLevel);

		PlayerLoop.Run(10);
		Assert.Equal("MainMenu", Application.requestedLevel);
		Assert.False(movie.InternetConnectionGO.activeSelf);
	}
}
