using System.IO;
using System.Linq;
using GooglePlayGames;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MenuTests : Juego {

	[Fact]
	public void J1_firstRunStoresDefaultsInTheSystemLanguage() {
		Application.systemLanguage = SystemLanguage.Spanish;
		play();
		Assert.Equal("TRUE", PlayerPrefs.GetString("sonido"));
		Assert.Equal("TRUE", PlayerPrefs.GetString("ZURDO"));
		Assert.Equal("espanol", PlayerPrefs.GetString("idioma"));
		Assert.Equal("Jugar", text("sandBoxText"));
		Assert.Equal("Medallas", text("logrosText"));
		Assert.Equal(120, get<Text>("titulo").fontSize);
		Assert.True(Social.localUser.authenticated);

		PlayerPrefs.DeleteAll();
		Application.systemLanguage = SystemLanguage.English;
		player = new Player();
		Assert.Equal("ingles", PlayerPrefs.GetString("idioma"));
		Assert.Equal("Play", text("sandBoxText"));
	}

	[Fact]
	public void J2_menuButtonsOpenTheirScreens() {
		Assert.Contains("scene ranking", play("click ranking", "click menu"));
		Assert.Contains("scene ajustes", play("click ajustes", "click menu"));
		Assert.Contains("scene yo", play("click aboutUs", "click menu"));
		Assert.Contains("scene achievements", play("click achievements", "click menu"));
		play("click exit");
		Assert.False(player.running);
	}

	[Fact]
	public void J3_typePanelLoadsTheGameOrTheTutorialInTheChosenMode() {
		play("click tutorial");
		Assert.Equal("Choose the type of game: ", text("describeTypeGame"));
		Assert.Equal("Buttons", text("buttonsText"));
		play("click cancel");
		Assert.False(find("typeGamePanel").activeSelf);
		Assert.Contains("scene loading\nscene cubos", play("click sandBox", "click accelerometer"));
		Assert.True(get<Estados>("ComponetEstados").typeGameAccelerometer);
		Assert.Contains("scene loadingTutorial\nscene tutorial", play("click menu", "click tutorial", "click accelerometer"));
		Assert.True(get<estadosTutorial>("Canvas").typeGameAccelerometer);
	}

	[Fact]
	public void J4_googleGamesNeedsAConnection() {
		play("click googleGames");
		Assert.Equal("Not network", text("tranking"));
		connect();
		Assert.Contains("scene googleGames", play("click googleGames"));
	}

	[Fact]
	public void J5_googleGamesScreenSignsInAndShowsTheService() {
		PlayerPrefs.SetString("idioma", "espanol");
		connect();
		play("click googleGames");
		Assert.Equal("Medallas", text("achievemntsText"));
		Social.Active = new PlayGamesPlatform();
		Assert.Contains("achievements unlocked: \n", play("click archievements"));
		Assert.True(Social.localUser.authenticated);
		Assert.Contains("leaderboard LEADERBOARD_ID_PLACEHOLDER: no score", play("click rankings"));
		Assert.Contains("scene menu", play("click menu"));
	}

	[Fact]
	public void J6_rankingShowsTheSavedScoresHighestFirst() {
		saveScores(5, 10, 20, 40, 80);
		play("click ranking");
		Assert.Equal(new[] { "80", "40", "20", "10", "5" }, new[] { "ranckingTop", "rancking2", "rancking3", "rancking4", "rancking5" }.Select(text));
		Assert.Contains("scene menu", play("back"));
	}

	[Fact]
	public void J7_settingsStoreLanguageSoundAndHand() {
		play("click ajustes");
		Assert.Equal(0.5f, get<Image>("espanol").color.a);
		Assert.Equal("Right handed", text("diestroText"));
		play("click espanol");
		Assert.Equal("espanol", PlayerPrefs.GetString("idioma"));
		Assert.Equal(0.5f, get<Image>("ingles").color.a);
		Assert.Equal(1f, get<Image>("espanol").color.a);
		play("click sonido", "click diestro");
		Assert.Equal("FALSE", PlayerPrefs.GetString("sonido"));
		Assert.Equal("springSoundOff", get<Image>("sonido").sprite.name);
		Assert.Equal("Zurdo", text("diestroText"));
		Assert.Equal(-1, find("diestro").transform.localScale.x);
		Assert.Contains("scene menu", play("back"));
		player = new Player();
		Assert.Equal("Jugar", text("sandBoxText"));
		play("click ajustes", "click ingles");
		Assert.Equal("ingles", PlayerPrefs.GetString("idioma"));
		Assert.Equal(0.5f, get<Image>("espanol").color.a);
	}

	[Fact]
	public void settingsCountAMissingSoundAsOnAndAMissingHandAsLeft() {
		play();
		PlayerPrefs.DeleteAll();
		play("click ajustes");
		Assert.Equal(0.5f, get<Image>("espanol").color.a);
		Assert.Null(get<Image>("sonido").sprite);
		Assert.Equal("LEFT HANDED", text("diestroText"));
		play("click sonido", "click diestro");
		Assert.Equal("FALSE", PlayerPrefs.GetString("sonido"));
		Assert.Equal("TRUE", PlayerPrefs.GetString("ZURDO"));
	}

	[Fact]
	public void J8_medalsAboveTheHighScoreAreFaded() {
		saveScores(0, 0, 0, 0, 900);
		play("click achievements");
		foreach (string medal in new[] { "450", "700", "900" }) {
			Assert.Equal(1f, get<Text>("_" + medal).color.a);
		}
		foreach (string medal in new[] { "1100", "1200" }) {
			Assert.Equal(0.49f, get<Text>("_" + medal).color.a);
			Assert.Equal(0.49f, get<Image>("imagen" + medal).color.a);
			Assert.Equal(0.18f, get<Image>("imagen" + medal).color.r);
		}
		saveScores(0, 0, 0, 0, 700);
		play("click menu", "click achievements");
		Assert.Equal(0.49f, get<Text>("_900").color.a);
		Assert.Equal(1f, get<Text>("_700").color.a);
	}

	[Fact]
	public void J9_aboutAndCredits() {
		play("click aboutUs");
		Assert.Equal(66, get<Text>("descripcion").fontSize);
		Assert.Contains("scene credits", play("back"));
		Assert.Equal("Website", text("webPageText"));
		Assert.Contains("open http://studio.example/", play("click webPage"));
		Assert.Contains("scene yo", play("touches 3"));
		PlayerPrefs.SetString("idioma", "espanol");
		play("back");
		Assert.Equal("Sitio web", text("webPageText"));
		Assert.Contains("scene menu", play("click menu"));
	}

	[Fact]
	public void J10_connectWebShowsAnObjectAWhileAndChecksTheConnection() {
		play();
		ConnectWeb web = get<ConnectWeb>("Canvas");
		GameObject webOff = find("typeGamePanel");
		web.StartCoroutine(web.showWebOff(webOff));
		play("frames 79");
		Assert.True(webOff.activeSelf);
		play("frames 2");
		Assert.False(webOff.activeSelf);
		bool? connected = null;
		web.StartCoroutine(web.checkInternetConnection(ok => connected = ok));
		play("frames 1");
		Assert.False(connected);
		connect();
		web.StartCoroutine(web.checkInternetConnection(ok => connected = ok));
		play("frames 1");
		Assert.True(connected);
	}

	[Fact]
	public void savedScoresFallBackToFiveZerosWhenTheFileIsMissingShortOrBroken() {
		string file = Path.Combine(Application.persistentDataPath, "dataZ.dat");
		Assert.Equal(new int[5], new SaverDataFile().load());
		File.WriteAllBytes(file, new byte[] { 1, 0 });
		Assert.Equal(new int[5], new SaverDataFile().load());
		File.WriteAllBytes(file, new byte[] { 5, 0, 0, 0, 7, 0, 0, 0, 8, 0, 0, 0 });
		Assert.Equal(new int[5], new SaverDataFile().load());
		File.WriteAllBytes(file, new byte[] { 3, 0, 0, 0, 7, 0, 0, 0, 8, 0, 0, 0, 9, 0, 0, 0 });
		Assert.Equal(new int[5], new SaverDataFile().load());
		File.WriteAllBytes(file, new byte[] { 255, 255, 255, 255 });
		Assert.Equal(new int[5], new SaverDataFile().load());
	}
}
