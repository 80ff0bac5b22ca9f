using System.IO;
using System.Linq;
using GooglePlayGames;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class GameTests : Juego {

	private Estados estado {
		get { return get<Estados>("ComponetEstados"); }
	}

	private void startGame(string mode = "buttons") {
		play("click sandBox", "click " + mode);
	}

	/// <summary>
	/// Picks the block, lifts it a little and drops it with OK on the other block.
	/// </summary>
	private string land(string block, string on) {
		return play("tap " + block, "click start", "press up", "frames 4", "release up", "click ok", "frames 3", "collide " + block + " " + on);
	}

	private string material(string block) {
		return get<MeshRenderer>(block).material.name;
	}

	[Fact]
	public void J11_aTapPicksABlockButNotALastPlayedOne() {
		startGame();
		play("tap ficha4");
		Assert.Equal("selectMaterial", material("ficha4"));
		Assert.True(shown("start"));
		play("tap ficha8");
		Assert.Equal("woodRed", material("ficha8"));
		Assert.Equal("wood", material("ficha4"));
		Assert.False(shown("start"));
		Assert.Equal("Choose another block.", text("choseOtherFicha"));
		play("tap ficha5");
		Assert.Equal("wood", material("ficha8"));
		Assert.Equal("", text("choseOtherFicha"));
		play("click start", "tap ficha6");
		Assert.Equal("wood", material("ficha6"));
		PlayerPrefs.SetString("idioma", "espanol");
		play("click menu", "click sandBox", "click buttons", "tap ficha9");
		Assert.Equal("Toca otra ficha.", text("choseOtherFicha"));
	}

	[Fact]
	public void J12_buttonsLiftSteerAndTurnTheBlockUntilAWall() {
		startGame();
		play("tap ficha2", "click start");
		Assert.Equal(-3.5f, find("paredEnfrente").transform.position.z);
		Assert.True(shown("up") && shown("enfrentePression") && !shown("start"));
		Assert.DoesNotContain("ficha2", estado.primeras3Fichas);
		Transform block = find("ficha2").transform;
		play("press up", "frames 8", "release up");
		Assert.Equal(0.25f + 0.27f, block.position.y, 3);
		play("press down", "frames 1", "release down");
		Assert.Equal(0.25f + 0.21f, block.position.y, 3);
		play("press enfrentePression", "frames 9", "release enfrentePression");
		Assert.Equal(0.3f, block.position.x, 3);
		Assert.Equal(0.3f, block.position.z, 3);
		play("press rigthPression", "frames 9", "release rigthPression");
		Assert.Equal(360 - 18f, block.rotation.eulerAngles.y, 1);
		play("press leftPression", "frames 4", "release leftPression");
		Assert.Equal(360 - 9f, block.rotation.eulerAngles.y, 1);
		play("press derechaPression", "frames 110", "release derechaPression");
		Assert.Equal(-3.03f, block.position.x, 3);
		play("enter paredIzq ficha2", "stay paredIzq ficha2");
		Assert.Equal(-3f, block.position.x);
		Assert.Equal(3.63f, block.position.z, 3);
	}

	[Fact]
	public void buttonAxesAreTurned45DegreesAndFlipWithTheCamera() {
		startGame();
		play("tap ficha5", "click start", "press derechaPression", "frames 9", "release derechaPression");
		Transform block = find("ficha5").transform;
		Assert.Equal(-0.3f, block.position.x, 3);
		Assert.Equal(0.3f, block.position.z, 3);
		play("click invertCameraButton", "press derechaPression", "frames 9", "release derechaPression");
		Assert.Equal(0, block.position.x, 3);
		Assert.Equal(0, block.position.z, 3);
		play("press atrasPression", "frames 9", "release atrasPression");
		Assert.Equal(0.3f, block.position.x, 3);
		Assert.Equal(0.3f, block.position.z, 3);
	}

	[Fact]
	public void J13_tiltIsCheckedBeforePlayAndSteersFromThatPose() {
		startGame("accelerometer");
		play("tap ficha4", "tilt 0.7 -0.7 0.1");
		Assert.Equal("0.7", text("accelerationXText"));
		Assert.Equal(Color.red, get<Text>("accelerationXText").color);
		Assert.Equal(Color.red, get<Text>("accelerationZText").color);
		play("click start");
		Assert.Equal("Invalid position.", text("tracking"));
		Assert.True(find("phoneZ").activeSelf);
		Assert.False(estado.isActive());
		play("frames 50");
		Assert.False(find("phoneZ").activeSelf);
		play("tilt 0.1 -1 -0.2");
		Assert.Equal(AjusteEnum.BROWN, get<Text>("accelerationZText").color);
		play("click start", "tilt 0.3 -1 -0.2", "frames 9");
		Assert.True(estado.isActive());
		Assert.Equal(-1.1f + 0.2f, find("ficha4").transform.position.x, 3);
	}

	[Fact]
	public void J14_aDropOnALastPlayedBlockScores() {
		startGame();
		Assert.Contains("sound audioSourceWiner", land("ficha5", "ficha8"));
		Assert.Equal("150", text("score"));
		Assert.Equal("+150", get<TextMesh>("scoreUp").text);
		Assert.True(find("scoreUp").activeSelf);
		Assert.Equal("New Score", text("newRecordText"));
		Assert.Equal(new[] { "ficha8", "ficha9", "ficha5" }, estado.ultimasFichas);
		Assert.Equal("wood", material("ficha5"));
		Assert.Equal(1, get<valorFicha>("ficha5").valor);
		Assert.False(estado.isActive());
		play("frames 65");
		Assert.False(find("scoreUp").activeSelf);
		play("frames 60");
		Assert.False(find("hightScore").activeSelf);
		land("ficha4", "ficha5");
		Assert.Equal("250", text("score"));
		Assert.Equal(new[] { "ficha9", "ficha5", "ficha4" }, estado.ultimasFichas);
		Assert.False(find("panelGameOver").activeSelf);
	}

	[Fact]
	public void J15_okWithoutALiftEndsTheGame() {
		saveScores(0, 0, 0, 100, 800);
		connect();
		startGame();
		string output = play("tap ficha4", "click start", "click ok", "frames 5");
		Assert.Equal("GAME OVER", text("gameOverText"));
		Assert.Equal("Score: ", text("scoreDescribe"));
		Assert.Equal("High score: ", text("describeHighScore"));
		Assert.Equal("800", text("highScore"));
		Assert.Equal("Rate this App", text("calificacion"));
		Assert.Contains("sound audioSourceLost", output);
		Assert.False(shown("custumButton") || shown("ok") || shown("start"));
		Assert.Equal(0, Time.timeScale);
		Assert.True(find("application").activeSelf);
		Assert.Contains("open https://play.google.com/store/apps/details?id=com.dalvoro.itower", play("click applicationButton"));
		Assert.Contains("scene ranking", play("click rankingButton"));
	}

	[Fact]
	public void onlyALastPlayedBlockIsALandingAndOnlyAnOtherBlockOnTheFloorEndsTheGame() {
		startGame();
		play("collide piso ficha1", "tap ficha5", "click start", "collide piso ficha5", "press up", "release up", "click ok", "collide ficha5 techo");
		Assert.False(find("panelGameOver").activeSelf);
		play("collide ficha5 ficha4");
		Assert.True(find("panelGameOver").activeSelf);
		Assert.Equal("0", text("highScore"));
		Assert.False(find("application").activeSelf);
		play("click menu");
		startGame();
		play("collide piso ficha4");
		Assert.True(find("panelGameOver").activeSelf);
	}

	[Fact]
	public void J16_theScoreIsSavedAndReportedAtGameOverRestartAndMenu() {
		saveScores(10, 20, 30, 40, 50);
		startGame();
		land("ficha5", "ficha8");
		play("collide piso ficha4");
		Assert.Equal(new[] { 20, 30, 40, 50, 150 }, new SaverDataFile().load());
		play("click restart");
		estado.puntuacion = 45;
		play("click restart");
		Assert.Equal(new[] { 30, 40, 45, 50, 150 }, new SaverDataFile().load());
		estado.puntuacion = 700;
		play("click menu");
		Assert.Equal(new[] { 40, 45, 50, 150, 700 }, new SaverDataFile().load());
		connect();
		play("click googleGames");
		Assert.Contains("best 700", play("click rankings"));
		Assert.Contains("ACHIEVEMENT_450_ID_PLACEHOLDER, ACHIEVEMENT_700_ID_PLACEHOLDER\n", play("click archievements"));
	}

	[Fact]
	public void J17_pauseRestartMenuAndBack() {
		startGame("accelerometer");
		play("tap ficha4", "click start", "click playPauseButton");
		Assert.Equal(0, Time.timeScale);
		Assert.True(shown("playPauseButton"));
		Assert.False(shown("up") || shown("ok"));
		play("tilt 0.9 -1 0", "click playPauseButton");
		Assert.Equal(0, Time.timeScale);
		play("tilt 0 -1 0", "click playPauseButton");
		Assert.Equal(1, Time.timeScale);
		Assert.True(shown("up"));
		Assert.Contains("scene loading\nscene cubos", play("click restart"));
		Assert.True(estado.typeGameAccelerometer);
		Assert.Contains("scene menu", play("click menu"));
		startGame();
		estado.puntuacion = 60;
		Assert.Contains("scene menu", play("back"));
		Assert.Equal(new[] { 0, 0, 0, 0, 60 }, new SaverDataFile().load());
	}

	[Fact]
	public void J18_optionsSoundBackgroundsAndCamera() {
		startGame();
		play("tap ficha4", "click start", "click custumButton");
		Assert.True(get<Canvas>("submenu").enabled);
		Assert.Equal(0, Time.timeScale);
		play("click soundButton");
		Assert.True(estado.mute);
		Assert.Equal("FALSE", PlayerPrefs.GetString("sonido"));
		Assert.Equal("falseSound", get<Image>("soundButton").sprite.name);
		play("click custumBackground");
		Assert.Equal("Your record is less than 450", text("trackingSubmenu"));
		play("click custumButton");
		Assert.Equal(1, Time.timeScale);
		Assert.True(shown("up"));
		play("click invertCameraButton");
		Assert.Equal(180, find("pivotCamera").transform.rotation.eulerAngles.y, 3);
		Assert.Equal(-1, find("wall").transform.localScale.x);
		Assert.True(estado.invertPosicionCamera);
		play("click invertCameraButton");
		Assert.Equal(0, find("pivotCamera").transform.rotation.eulerAngles.y, 3);
		Assert.Equal(1, find("wall").transform.localScale.x);

		saveScores(0, 0, 0, 0, 450);
		play("click menu", "click sandBox", "click buttons", "click custumButton", "click custumBackground", "click wall");
		Assert.Equal("wallMaterialFloor", material("piso"));
		Assert.Equal("wallMaterial", material("fondo"));
		Assert.Equal("WALL", PlayerPrefs.GetString("ROOM"));
		play("click custumButton", "click restart");
		Assert.Equal("wallMaterial", material("fondo"));
		Assert.Equal("falseSound", get<Image>("soundButton").sprite.name);
	}

	[Fact]
	public void closingOptionsInTiltModeResumesOnlyOnAGoodTilt() {
		startGame("accelerometer");
		play("tap ficha4", "click start", "click custumButton", "tilt 0.9 -1 0", "click custumButton");
		Assert.False(estado.isActive());
		Assert.True(shown("start"));
		Assert.Equal("Invalid position.", text("tracking"));
	}

	[Fact]
	public void J19_leftHandMirrorsTheControls() {
		play();
		PlayerPrefs.SetString("ZURDO", "FALSE");
		startGame();
		Assert.Equal(-1, find("panel").transform.localScale.x);
		Assert.Equal(1, find("rigthPression").transform.localScale.x);
		Assert.Equal(-1, find("leftPression").transform.localScale.x);
		Assert.Equal(90, get<Text>("score").fontSize);
		PlayerPrefs.SetString("ZURDO", "TRUE");
		play("click restart");
		Assert.Equal(1, find("panel").transform.localScale.x);
	}

	[Fact]
	public void J20_pinchZooms() {
		startGame();
		Camera camera = Camera.main;
		play("pinch 20");
		Assert.Equal(50, camera.fieldOfView, 3);
		play("pinch 90");
		Assert.Equal(5, camera.fieldOfView, 3);
		play("pinch 90");
		Assert.Equal(0.1f, camera.fieldOfView, 3);
		play("pinch -200");
		Assert.Equal(65, camera.fieldOfView, 3);
		camera.orthographic = true;
		play("pinch 4");
		Assert.Equal(3, camera.orthographicSize, 3);
		play("pinch 20");
		Assert.Equal(0.1f, camera.orthographicSize, 3);
	}

	[Fact]
	public void savingAScoreKeepsTheFiveBestAscending() {
		int[] saved = { 1, 2, 3, 4, 5 };
		Estados estado = new GameObject("estado").AddComponent<Estados>();
		estado.dataFile = new SaverDataFile();
		CalculateScore.save(1, saved, estado);
		Assert.Equal(new int[5], estado.dataFile.load());
		CalculateScore.save(4, saved, estado);
		Assert.Equal(new[] { 2, 3, 4, 4, 5 }, estado.dataFile.load());
		CalculateScore.save(9, saved, estado);
		Assert.Equal(new[] { 2, 3, 4, 5, 9 }, estado.dataFile.load());
		Assert.True(CalculateScore.isNewRecord(saved, 6));
		Assert.False(CalculateScore.isNewRecord(saved, 5));

		valorFicha valor = new GameObject("ficha").AddComponent<valorFicha>();
		valor.valor = 1.5f;
		Assert.Equal(150, CalculateScore.calcularScore(valor));
		Assert.Equal(100, CalculateScore.calcularScore(valor));
	}

	[Fact]
	public void thePhoneIsUprightOnlyInsideBothBounds() {
		Assert.False(CorrectPosition.isBadPhonePosition(0.49f, -0.59f));
		Assert.False(CorrectPosition.isBadPhonePosition(-0.49f, 0.05f));
		Assert.True(CorrectPosition.isBadPhonePosition(0.5f, 0));
		Assert.True(CorrectPosition.isBadPhonePosition(-0.5f, 0));
		Assert.True(CorrectPosition.isBadPhonePosition(0, 0.06f));
		Assert.True(CorrectPosition.isBadPhonePosition(0, -0.6f));
	}
}
