/*
 * Drives the tutorial scene through scripted input commands. After each action it checks the
 * guidance text, the visible controls, block materials and positions, and the step counter. Each
 * test calls startTutorial and then feeds play commands in order, and state carries over between
 * commands within a test. The tests cover buttons mode, tilt mode, the reset and menu exits, and
 * that the chosen mode carries into the game.
 */
using UnityEngine;
using Xunit;

public class TutorialTests : Juego {

	/// <summary>
	/// Reads the tutorial state component from Canvas on each access, so assertions see the current
	/// step and mode.
	/// </summary>
	private estadosTutorial estado {
		get { return get<estadosTutorial>("Canvas"); }
	}

	/// <summary>
	/// Clicks the tutorial entry, then the mode button, for example "buttons" or "accelerometer".
	/// </summary>
	private void startTutorial(string mode) {
		play("click tutorial", "click " + mode);
	}

	[Fact]
	public void J21_theTutorialLeadsToTheGameInTheSameMode() {
		startTutorial("buttons");
		play("exit outBlock ficha5");
		Assert.Equal("Touch a yellow block", text("tranking"));
		// ficha1 is rejected; ficha5 is accepted and gets the selectBlock material while ficha4
		// keeps colorNormal.
		play("tap ficha1");
		Assert.Equal("Choose another block.", text("tranking"));
		play("tap ficha5");
		Assert.Equal("selectBlock", get<MeshRenderer>("ficha5").material.name);
		Assert.Equal("colorNormal", get<MeshRenderer>("ficha4").material.name);
		Assert.Equal("Touch play button", text("tranking"));
		play("click play");
		Assert.Equal("Move the block with the buttons", text("tranking"));
		Assert.True(shown("enfrente") && !shown("up") && !shown("play"));
		// Holding enfrente for 4 frames puts ficha5 at x 0.15, to three decimals.
		play("press enfrente", "frames 4", "release enfrente");
		Assert.Equal(0.15f, find("ficha5").transform.position.x, 3);
		play("exit outBlock ficha5");
		Assert.Equal("Use the new buttons to move up and rotate the block, move the block to the green zone", text("tranking"));
		Assert.True(shown("up") && shown("left") && find("zoneGreen").activeSelf);
		play("collide piso ficha5");
		Assert.Equal("Try again", text("tranking"));
		play("enter zoneGreen ficha5", "stay zoneGreen ficha5");
		Assert.Equal("Touch ok to leave the block", text("tranking"));
		Assert.True(shown("okButton"));
		// Leaving the zone hides okButton and keeps step 3, so the block must stay in the zone
		// again before ok works.
		play("exit zoneGreen ficha5");
		Assert.Equal(3, estado.stepNumber);
		Assert.False(shown("okButton"));
		play("stay zoneGreen ficha5", "click okButton");
		Assert.Equal("Good!", text("tranking"));
		Assert.False(shown("up") || shown("enfrente"));
		// Buttons mode carries into the game as typeGameAccelerometer false.
		Assert.Contains("scene loading\nscene cubos", play("click jugar"));
		Assert.False(get<Estados>("ComponetEstados").typeGameAccelerometer);
	}

	[Fact]
	public void resetKeepsTheModeAndMenuLeaves() {
		startTutorial("accelerometer");
		Assert.Contains("scene loadingTutorial\nscene tutorial", play("click resert"));
		Assert.True(estado.typeGameAccelerometer);
		Assert.Contains("scene menu", play("click menu"));
	}

	[Fact]
	public void theFloorCountsOnlyAtStep3AndTheGreenZoneNotAfterOk() {
		startTutorial("buttons");
		// Before step 3, a floor collision leaves the prompt unchanged.
		play("tap ficha5", "collide piso ficha5");
		Assert.Equal("Touch play button", text("tranking"));
		play("click play", "exit outBlock ficha5", "stay zoneGreen ficha5", "click okButton", "stay zoneGreen ficha5");
		Assert.Equal("Good!", text("tranking"));
		Assert.False(shown("okButton"));
	}

	[Fact]
	public void tiltModeChecksThePhoneBeforeStep3() {
		startTutorial("accelerometer");
		// A tilt of 0 -1 0.3 fails the phone check: the step stays at 2 and phoneZ shows for under
		// 50 frames.
		play("tap ficha5", "tilt 0 -1 0.3", "click play");
		Assert.Equal("Invalid position.", text("tranking"));
		Assert.Equal(2, estado.stepNumber);
		Assert.True(find("phoneZ").activeSelf);
		play("frames 50");
		Assert.False(find("phoneZ").activeSelf);
		play("tilt 0.2 -1 0", "click play");
		Assert.Equal("Move the block with the position of your phone", text("tranking"));
		Assert.Equal(3, estado.stepNumber);
		Assert.False(shown("enfrente"));
		play("tilt 0.4 -1 0", "frames 4");
		Assert.Equal(0.1f, find("ficha5").transform.position.x, 3);
		play("exit outBlock ficha5", "stay zoneGreen ficha5", "click okButton");
		Assert.True(find("jugar").activeSelf);
		// After ok, leaving the zone hides jugar, and a floor hit then restores all four direction
		// buttons.
		play("exit zoneGreen ficha5");
		Assert.False(find("jugar").activeSelf);
		play("collide piso ficha5");
		Assert.Equal("Try again", text("tranking"));
		Assert.True(shown("up") && shown("down") && shown("left") && shown("right"));
		play("stay zoneGreen ficha5", "click okButton");
		Assert.Equal("Good!", text("tranking"));
		play("click jugar");
		Assert.True(get<Estados>("ComponetEstados").typeGameAccelerometer);
	}

	[Fact]
	public void theTutorialMovesAfterAGameLeftFrozen() {
		// Plays and leaves a sandbox game first, so the tutorial block must still move afterwards.
		play("click sandBox", "click buttons", "tap ficha4", "click start", "click ok", "frames 10", "click menu");
		startTutorial("buttons");
		play("tap ficha5", "click play", "press enfrente", "frames 4", "release enfrente");
		Assert.Equal(0.15f, find("ficha5").transform.position.x, 3);
	}
}
