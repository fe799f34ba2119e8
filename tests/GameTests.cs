// The jobs, driven through the scenes as example/ builds them, with the stand-in's frames, input and messages.
using System;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each fact loads a scene and drives it with clicks, keys, raised events and frames. It then
/// asserts on what these leave in GameState, PlayerPrefs, the drawn GUI strings and the
/// played-audio log. All of that state is static and shared between facts, so the assembly
/// attribute turns off parallel runs and the constructor resets it.
/// </summary>
public class GameTests
{
	/// <summary>
	/// xUnit builds a new instance for every fact, so this reset runs before each one; without it,
	/// players, prefs, tilt, axes, the quit flag and earlier sounds would leak from one fact into
	/// the next.
	/// </summary>
	public GameTests()
	{
		GameState.ResetParameters();
		PlayerPrefs.DeleteAll();
		Input.acceleration = Vector3.zero;
		Input.axes.Clear();
		// Linux is the default so the Android-only tilt handling stays off unless a fact sets the
		// platform itself.
		Application.platform = RuntimePlatform.LinuxPlayer;
		Application.quitRequested = false;
		AudioSource.played.Clear();
	}

	/// <summary>
	/// The extra frame lets the scene's start-up code and first GUI pass run, so Drawn() already
	/// holds the first page when the caller asserts.
	/// </summary>
	private static void Load(string scene)
	{
		Scenes.Load(scene);
		Scenes.Frame();
	}

	/// <summary>
	/// Find returns null for a missing name, so this throws on it; facts that expect an object to
	/// be absent call GameObject.Find directly.
	/// </summary>
	private static T Get<T>(string name) => GameObject.Find(name).GetComponent<T>();
	/// <summary>
	/// Holds the content of whatever GUI drew, so it reflects the page showing after the last
	/// click.
	/// </summary>
	private static string[] Drawn() => GUI.drawn.Select(d => d.content).ToArray();
	private static EventManager Events => Get<EventManager>("EventManagerGO");
	private static string Text(string name) => Get<TextMesh>(name).text;
	private static Mesh AlleyCollider() => Get<MeshCollider>("Alley").sharedMesh;
	private static Rigidbody Ball() => Get<Rigidbody>("Ball");

	// menu buttons, in click coordinates (origin bottom left)
	private const float ButtonX = 640, First = 284, Second = 205, Third = 126, Fourth = 47;

	/// <summary>
	/// The fourth button backs out of each subpage to the main menu. On the main menu the same
	/// button quits, which is why the quit flag is still false after leaving Credits and only turns
	/// true on the next click. Mouse and touch clicks both navigate.
	/// </summary>
	[Fact]
	public void MainMenuOpensPagesByClickOrTouchAndQuits()
	{
		Load("StartGUI");
		Scenes.Click(ButtonX, First);
		Assert.Contains("NewGameText", Drawn());
		Scenes.Click(ButtonX, Fourth);
		Scenes.Click(ButtonX, Second, touch: true);
		Assert.Contains("LeaderboardBGText", Drawn());
		Scenes.Click(ButtonX, Fourth, touch: true);
		Scenes.Click(ButtonX, Third);
		Assert.Contains("CreditsBGText", Drawn());
		Scenes.Click(ButtonX, Fourth);
		Assert.False(Application.quitRequested);
		Scenes.Click(ButtonX, Fourth);
		Assert.True(Application.quitRequested);
	}

	/// <summary>
	/// From the play page the second button opens How To. The fourth button steps back one page
	/// each time, first to the play page and then to the main menu. Two first-button clicks then
	/// start a game and switch to the demo scene.
	/// </summary>
	[Fact]
	public void PlayPageOpensHowToAndStartsNewGame()
	{
		Load("StartGUI");
		Scenes.Click(ButtonX, First);
		Scenes.Click(ButtonX, Second);
		Assert.Contains("HowToBGText", Drawn());
		Scenes.Click(ButtonX, Fourth);
		Assert.Contains("NewGameText", Drawn());
		Scenes.Click(ButtonX, Fourth);
		Assert.Contains("PlayText", Drawn());
		Scenes.Click(ButtonX, First);
		Scenes.Click(ButtonX, First);
		Assert.Contains("LoadingBGText", Drawn());
		Assert.Equal("demo", Scenes.current);
	}

	[Fact]
	public void PracticeLevelWrapsResetsOnBackAndIsPlayed()
	{
		// Up and Down are the arrow rows at ArrowX; BackX on the fourth row is this page's back
		// button.
		const float Up = 267, Down = 155, ArrowX = 646, BackX = 198;
		Load("StartGUI");
		Scenes.Click(ButtonX, First);
		Scenes.Click(ButtonX, Third);
		Assert.Contains("PracticeLevel[0]", Drawn());
		// Down from index 0 wraps to index 9, which is shown as "10": the displayed number is the
		// index plus one.
		Scenes.Click(ArrowX, Down);
		Assert.Contains("PracticeLevel[9]", Drawn());
		Assert.Contains("10", Drawn());
		// Two Ups from 9 wrap through 0 to index 1, shown as "2".
		Scenes.Click(ArrowX, Up);
		Scenes.Click(ArrowX, Up);
		Assert.Contains("2", Drawn());
		// Leaving the page resets the choice, so reopening it shows "1" again.
		Scenes.Click(BackX, Fourth);
		Assert.Contains("NewGameText", Drawn());
		Scenes.Click(ButtonX, Third);
		Assert.Contains("1", Drawn());
		Scenes.Click(ArrowX, Up);
		Scenes.Click(ArrowX, Up);
		// Two Ups from index 0 reach index 2, which is shown as "3"; starting play stores that
		// shown number, 3, in practiceLevel.
		Scenes.Click(ButtonX, Fourth);
		Assert.Equal(3, GameState.practiceLevel);
		Assert.Equal("demo", Scenes.current);
	}

	[Fact]
	public void LeaderboardShowsStoredScores()
	{
		// Only slot 0 is stored; slots 1 to 3 fall back to name AAA and score 0. The whole drawn
		// list is compared in order, so any extra label would fail it.
		PlayerPrefs.SetString("LBName0", "ZED");
		PlayerPrefs.SetInt("LBScore0", 1200);
		Load("StartGUI");
		Scenes.Click(ButtonX, Second);
		Assert.Equal(new[] { "LeaderboardBGText", "1. ZED   1200", "2. AAA   0", "3. AAA   0", "4. AAA   0", "BackText" }, Drawn());
		Scenes.Click(ButtonX, Fourth);
		Assert.Contains("PlayText", Drawn());
	}

	[Fact]
	public void CreditsPageShowsCredits()
	{
		Load("StartGUI");
		Scenes.Click(ButtonX, Third);
		// The credits string is matched exactly, including its line break.
		Assert.Contains("INFO and BUGS:\n alex.sample@studio.example", Drawn());
		Scenes.Click(ButtonX, Fourth);
		Assert.Contains("PlayText", Drawn());
	}

	[Fact]
	public void ColorPickersStepThroughColorsAndHideUnusedPlayers()
	{
		// All picker arrows share row Y; Left1 and Right1 belong to picker 1, Left2 to picker 2
		// and Right3 to picker 3.
		const float Y = 240, Left1 = 101, Right1 = 200, Left2 = 267, Right3 = 533;
		GameState.numberOfPlayers = 2;
		Load("ColorPicker");
		// With two players the third picker object cannot be found.
		Assert.Null(GameObject.Find("ColorPicker3"));
		// Four right clicks walk through green, purple, red and blu, ending on blu.
		foreach (GameState.Colors color in new[] { GameState.Colors.green, GameState.Colors.purple, GameState.Colors.red, GameState.Colors.blu })
		{
			Scenes.Click(Right1, Y);
			Assert.Equal(color, GameState.ballColor[0]);
			// The picker ball's texture name carries the colour's integer enum value.
			Assert.Equal("mTexture[" + (int)color + "]", Get<Renderer>("PickerBall1").material.mainTexture.name);
		}
		Scenes.Click(Left2, Y);
		Assert.Equal(GameState.Colors.red, GameState.ballColor[1]);
		// Player 1 is on blu after the loop, so one left click steps back to red.
		Scenes.Click(Left1, Y);
		Assert.Equal(GameState.Colors.red, GameState.ballColor[0]);
		Scenes.Click(Right3, Y);
		Assert.Equal(GameState.Colors.blu, GameState.ballColor[2]);
	}

	[Fact]
	public void TiltAndAxesPushTheBallAndGTogglesGravity()
	{
		// Tilt and the Horizontal axis together must give positive z and x velocity. Gravity is
		// off at load, so y stays exactly 0 until the g key switches it on.
		Load("demo");
		Input.acceleration = new Vector3(0.5f, 0, 0);
		Input.axes["Horizontal"] = 1;
		Scenes.Frames(5);
		Assert.True(Ball().velocity.z > 0 && Ball().velocity.x > 0);
		Assert.Equal(0, Ball().velocity.y);
		Scenes.Key("g");
		Scenes.Frames(2);
		Assert.True(Ball().velocity.y < 0);
	}

	[Fact]
	public void OnAndroidThePhoneIsHeldBackwards()
	{
		Application.platform = RuntimePlatform.Android;
		Load("demo");
		// With the platform set to Android, this reading leaves z velocity near zero while the
		// ball still moves downward.
		Input.acceleration = new Vector3(-0.7071f, 0, -0.7071f);
		Scenes.Frames(5);
		Assert.True(Math.Abs(Ball().velocity.z) < 1e-3f && Ball().velocity.y < 0);
	}

	[Fact]
	public void NoPushWhileAnimatingPausedCountingDownOrInPinArea()
	{
		Load("demo");
		Input.acceleration = new Vector3(0.5f, 0, 0);
		// The helper switches a blocking state on and runs one frame so it takes hold. It then
		// zeroes the velocity and checks that three frames add no z push. After switching the
		// state off, three more frames must bring the push back.
		void Blocked(Action on, Action off)
		{
			on();
			Scenes.Frame();
			Ball().velocity = Vector3.zero;
			Scenes.Frames(3);
			Assert.Equal(0, Ball().velocity.z);
			off();
			Scenes.Frames(3);
			Assert.True(Ball().velocity.z > 0);
		}
		Blocked(Events.RisePauseMenuOnEvent, Events.RisePauseMenuOffEvent);
		Blocked(Events.RiseCountDownStartEvent, Events.RiseCountDownStopEvent);
		// Loading a level blocks steering while the alley morphs; the 50 frames outlast the
		// 55-frame morph counted from the level load.
		Blocked(() => Events.RiseLoadLevelEvent(2), () => Scenes.Frames(50));
		// Being in the pin area blocks steering until either a level reset or the end of the
		// round.
		Blocked(Events.RiseEventBallInPinArea, Events.RiseResetLevelEvent);
		Blocked(Events.RiseEventBallInPinArea, Events.RiseRoundOverEvent);
	}

	[Fact]
	public void BallReachingThePinsFallsUnsteered()
	{
		Load("demo");
		int raised = 0;
		Events.mBallInPinAreaEvent += (em, e) => raised++;
		Collider ballCollider = Get<Collider>("Ball");
		// Leaving MainSphere twice raises the pin-area event only once; BallIsBack re-arms it for
		// the next exit.
		GameObject.Find("MainSphere").SendMessage("OnTriggerExit", ballCollider);
		GameObject.Find("MainSphere").SendMessage("OnTriggerExit", ballCollider);
		Assert.Equal(1, raised);
		Events.RiseBallIsBackEvent();
		GameObject.Find("MainSphere").SendMessage("OnTriggerExit", ballCollider);
		Assert.Equal(2, raised);
		// A single pin's trigger raises nothing, but the PinsCollider trigger does.
		GameObject.Find("Ball").SendMessage("OnTriggerEnter", Get<Collider>("Pin1"));
		Assert.Equal(2, raised);
		GameObject.Find("Ball").SendMessage("OnTriggerEnter", Get<Collider>("PinsCollider"));
		Assert.Equal(3, raised);
		// Once in the pin area, tilt adds no z push and gravity pulls the ball down. A level reset
		// turns gravity off again.
		Input.acceleration = new Vector3(0.5f, 0, 0);
		Scenes.Frames(5);
		Assert.True(Ball().useGravity && Ball().velocity.y < 0);
		Assert.Equal(0, Ball().velocity.z);
		Events.RiseResetLevelEvent();
		Assert.False(Ball().useGravity);
	}

	[Fact]
	public void LoadLevelMorphsTheAlleyAndUpdatesColliderStartPointAndText()
	{
		Load("demo");
		// The collider mesh is cleared at once and the creaking sound starts. After 25 frames the
		// first vertex sits between its start and end heights. After 55 frames a duplicate of the
		// morphed mesh becomes the collider, and the start point and level text are updated.
		Events.RiseLoadLevelEvent(4);
		Assert.Null(AlleyCollider());
		Assert.Contains(AudioSource.played, s => s.StartsWith("Alley: creaking"));
		Scenes.Frames(25);
		float halfway = Get<BlendShape>("Alley").outMesh.vertices[0].y;
		Assert.True(halfway > 0.6f && halfway < 1.9f);
		Scenes.Frames(30);
		Mesh collider = AlleyCollider();
		Assert.Equal("polysurfAlley (ColliderDuplicate)", collider.name);
		Assert.Equal(new Vector3(-1, 2, 10), collider.vertices[0]);
		Assert.Equal(new Vector3(0, 6.5f, 2.7f), GameObject.Find("StartPoint").transform.position);
		Assert.Equal("Level 4", Text("LevelText"));
		// The next level's morph leaves the mesh object taken after level 4 holding its old
		// vertex.
		Events.RiseLoadLevelEvent(5);
		Scenes.Frames(25);
		Assert.Equal(new Vector3(-1, 2, 10), collider.vertices[0]);
	}

	[Fact]
	public void ColliderIsKeptForTheSameLevelAndForLevels11And12()
	{
		Load("demo");
		Mesh collider = AlleyCollider();
		// Reloading level 1, and loading 11 or 12, keeps the very same collider mesh instance, as
		// Assert.Same checks.
		foreach (int level in new[] { 1, 11, 12 })
		{
			Events.RiseLoadLevelEvent(level);
			Scenes.Frames(55);
			Assert.Same(collider, AlleyCollider());
		}
		Assert.Equal(new Vector3(-1, 5, 10), Get<BlendShape>("Alley").outMesh.vertices[0]);
	}

	[Fact]
	public void HorizonFollowsGravityStopsWhilePausedAndFollowsCamera()
	{
		Load("demo");
		Transform horizon = GameObject.Find("Horizon").transform;
		Vector3 level = horizon.eulerAngles;
		// Over 40 frames the horizon leans away from its level pose. While paused it holds its
		// pose even though the input changes. Unpausing with level input brings it back to the
		// exact starting angles.
		Input.acceleration = new Vector3(0.5f, 0, -1);
		Scenes.Frames(40);
		Vector3 tilted = horizon.eulerAngles;
		Assert.NotEqual(level, tilted);
		Events.RisePauseMenuOnEvent();
		Input.acceleration = new Vector3(0, 0, -1);
		Scenes.Frames(40);
		Assert.Equal(tilted, horizon.eulerAngles);
		Events.RisePauseMenuOffEvent();
		Scenes.Frames(40);
		Assert.Equal(level, horizon.eulerAngles);
		GameObject.Find("Main Camera").transform.eulerAngles = new Vector3(30, 0, 0);
		Events.RiseCameraIsRotatedEvent();
		Scenes.Frames(40);
		// Rotating the camera by 30 about x sets the horizon to -30, which eulerAngles reports in
		// the 0 to 360 range as 330.
		Assert.Equal(new Vector3(330, 0, 0), horizon.eulerAngles);
	}

	[Fact]
	public void SoundsOfBallPinsCheeringAndBackground()
	{
		Load("demo");
		Assert.Contains("BackgroundNoise: backGroundNoise at volume 0.2", AudioSource.played);
		// A hit at relative speed 5 is loud enough to play; the quiet-hits fact shows that a speed
		// of 1.4 plays nothing.
		GameObject.Find("Ball").SendMessage("OnCollisionEnter", new Collision { relativeVelocity = new Vector3(0, 5, 0) });
		Assert.Contains("BallSounds: impact at volume 0.71", AudioSource.played);
		Ball().velocity = new Vector3(0, 0, 2);
		GameObject.Find("Ball").SendMessage("OnCollisionStay", new Collision());
		Assert.Contains(AudioSource.played, s => s.StartsWith("Ball: rollingNoise"));
		GameObject.Find("Ball").SendMessage("OnCollisionStay", new Collision());
		Assert.Equal(5, Get<AudioSource>("Ball").volume);
		Assert.Equal(0.7f, Get<AudioSource>("Ball").pitch);
		GameObject.Find("Pin2").SendMessage("OnCollisionEnter", new Collision { relativeVelocity = new Vector3(0, 0, 9) });
		// The pin's impact sound is only logged after a frame, and the name of the chosen impact
		// clip varies, so only the start and end of the entry are matched.
		Scenes.Frame();
		Assert.Contains(AudioSource.played, s => s.StartsWith("Pin2: impact[") && s.EndsWith("at volume 0.6"));
		Events.RiseNPinsAreLeftEvent(0);
		Assert.Contains("Cheering: cheering at volume 0.3", AudioSource.played);
		// Pausing stops the background noise, and it stays stopped across frames; after unpausing,
		// one frame is enough for it to play again.
		Events.RisePauseMenuOnEvent();
		Assert.False(Get<AudioSource>("BackgroundNoise").isPlaying);
		Scenes.Frame();
		Assert.False(Get<AudioSource>("BackgroundNoise").isPlaying);
		Events.RisePauseMenuOffEvent();
		Scenes.Frame();
		Assert.True(Get<AudioSource>("BackgroundNoise").isPlaying);
	}

	[Fact]
	public void QuietHitsAndSlowRollingMakeNoSound()
	{
		Load("demo");
		// Clears the background noise logged at load so the final Empty check only sees what the
		// steps below play.
		AudioSource.played.Clear();
		GameObject.Find("Ball").SendMessage("OnCollisionEnter", new Collision { relativeVelocity = new Vector3(0, 1.4f, 0) });
		Ball().velocity = new Vector3(0, 0, 0.1f);
		GameObject.Find("Ball").SendMessage("OnCollisionStay", new Collision());
		GameObject.Find("Pin1").SendMessage("OnCollisionEnter", new Collision { relativeVelocity = new Vector3(0, 0, 3) });
		// With two pins left there is no cheering; it played only for zero pins in the fact above.
		Events.RiseNPinsAreLeftEvent(2);
		Scenes.Frame();
		Assert.Empty(AudioSource.played);
	}

	[Fact]
	public void CreakingIsHeldBackDuringCountdown()
	{
		Load("demo");
		// The creaking from a level load is held while the countdown runs and plays once the
		// countdown stops.
		Events.RiseCountDownStartEvent();
		Events.RiseLoadLevelEvent(2);
		Assert.DoesNotContain(AudioSource.played, s => s.StartsWith("Alley"));
		Events.RiseCountDownStopEvent();
		Assert.Contains(AudioSource.played, s => s.StartsWith("Alley: creaking"));
	}

	[Fact]
	public void BallShowsThePlayersColour()
	{
		GameState.numberOfPlayers = 2;
		GameState.ballColor[0] = GameState.Colors.green;
		GameState.ballColor[1] = GameState.Colors.red;
		Load("demo");
		Renderer ball = Get<Renderer>("Ball");
		Assert.Equal("mTexture[1]", ball.material.mainTexture.name);
		// Players are numbered from 1, so player 2 takes ballColor[1]; its red gives texture 3, as
		// green gave texture 1.
		GameState.currentPlayer = 2;
		Events.RiseSwapPlayerEvent();
		Assert.Equal("mTexture[3]", ball.material.mainTexture.name);
		// An out-of-range colour value leaves the previous texture in place.
		GameState.ballColor[1] = (GameState.Colors)7;
		Events.RiseSwapPlayerEvent();
		Assert.Equal("mTexture[3]", ball.material.mainTexture.name);
	}

	[Fact]
	public void PracticeBallKeepsItsTexture()
	{
		GameState.practiceLevel = 2;
		Load("demo");
		// With a practice level set, no player colour texture is put on the ball.
		Assert.Null(Get<Renderer>("Ball").material.mainTexture);
	}

	[Fact]
	public void EventsAreShownNewestFirstForASecond()
	{
		Load("demo");
		Events.RiseResetLevelEvent();
		Events.RiseNPinsAreLeftEvent(3);
		// Event names are listed newest first, each followed by a space, and the text ends in
		// "Event ". Debug text gets " DEBUG TEXT" appended.
		Assert.Equal("3 PinsAreLeft ResetLevel Event ", Text("EventText"));
		Get<DebugDisplay>("DebugText").SetText("hello");
		Assert.Equal("hello DEBUG TEXT", Text("DebugText"));
		// Both texts are empty again after 52 frames.
		Scenes.Frames(52);
		Assert.Equal("", Text("EventText"));
		Assert.Equal("", Text("DebugText"));
	}

	[Fact]
	public void ReplacedEventTextOutlivesTheOldOnesSecond()
	{
		Load("demo");
		Events.RiseRoundOverEvent();
		Scenes.Frames(25);
		Events.RiseGameOverEvent();
		Events.RisePauseMenuOnEvent();
		// Fifty-five frames after RoundOver the text is still showing, because it was rewritten at
		// frame 25 and the clearing delay counts from the latest text. It is gone 25 frames after
		// that.
		Scenes.Frames(30);
		Assert.Equal("PauseMenuOn RoundOver ", Text("EventText"));
		Scenes.Frames(25);
		Assert.Equal("", Text("EventText"));
	}

	[Fact]
	public void TestKeysRaiseEvents()
	{
		Load("demo");
		int practiceOver = 0, gameOver = 0;
		Events.mPracticeOverEvent += (em, e) => practiceOver++;
		Events.mGameOverEvent += (em, e) => gameOver++;
		// Key 1 raises PracticeOver and o raises GameOver. Digit keys load a level, and 0 loads
		// level 10.
		Scenes.Key("1");
		Scenes.Key("o");
		Assert.Equal((1, 1), (practiceOver, gameOver));
		Scenes.Key("7");
		Assert.Equal("Level 7", Text("LevelText"));
		Scenes.Key("0");
		Assert.Equal("Level 10", Text("LevelText"));
	}

	[Fact]
	public void MultiplayerTurns()
	{
		GameState.numberOfPlayers = 3;
		MultiplayerManager turns = new MultiplayerManager();
		Assert.True(turns.AnybodyStillPlaying());
		GameState.thisPlayersGameIsOver[0] = true;
		GameState.thisPlayersGameIsOver[1] = true;
		// Players are numbered from 1 while the over-flags are indexed from 0. With players 1 and
		// 2 done, player 3 is next, and moving to them sets currentPlayer to 3.
		Assert.Equal(3, turns.NextLevelFirstPlayer());
		Assert.True(turns.IsThereAnotherPlayerForThisLevel());
		Assert.Equal(3, turns.WhoIsNextForThisLevel());
		Assert.True(turns.MoveToNextPlayer());
		Assert.Equal(3, GameState.currentPlayer);
		Assert.False(turns.IsThereAnotherPlayerForThisLevel());
		// No one is left after player 3 for this level, so the lookup returns -1 and the move is
		// refused.
		Assert.Equal(-1, turns.WhoIsNextForThisLevel());
		Assert.False(turns.MoveToNextPlayer());
		GameState.thisPlayersGameIsOver[2] = true;
		Assert.False(turns.AnybodyStillPlaying());
		Assert.Equal(-1, turns.NextLevelFirstPlayer());
		GameState.ResetParameters();
		// ResetParameters restores one player, current player 1, practiceLevel -1 and clears the
		// over-flags.
		Assert.Equal((1, 1, -1, false), (GameState.currentPlayer, GameState.numberOfPlayers, GameState.practiceLevel, GameState.thisPlayersGameIsOver[2]));
	}

	[Fact]
	public void NoNextPlayerWhenTheOthersAreDone()
	{
		GameState.numberOfPlayers = 3;
		GameState.thisPlayersGameIsOver[1] = true;
		GameState.thisPlayersGameIsOver[2] = true;
		MultiplayerManager turns = new MultiplayerManager();
		Assert.False(turns.IsThereAnotherPlayerForThisLevel());
		Assert.False(turns.MoveToNextPlayer());
		// The refused move leaves currentPlayer unchanged.
		Assert.Equal(1, GameState.currentPlayer);
	}

	[Fact]
	public void CameraStartPosePerLevel()
	{
		Load("demo");
		CameraInitialPositions poses = Get<CameraInitialPositions>("Main Camera");
		// Position and orientation are looked up by level number, and levels 11 and 12 get their
		// own values.
		Assert.Equal(new Vector3(0, 2.5f, -3), poses.GetCameraPos(4));
		Assert.Equal(new Vector3(50, 0, 0), poses.GetCameraOrientation(9));
		Assert.Equal(new Vector3(0, 6, -3), poses.GetCameraPos(12));
		Assert.Equal(new Vector3(60, 0, 0), poses.GetCameraOrientation(11));
	}

	[Fact]
	public void ScreenPlacementPutsObjectsAtScreenPositions()
	{
		Load("demo");
		Camera mainCamera = Camera.main;
		GameObject target = new GameObject("Label");
		target.transform.position = new Vector3(0, 0, 6);
		// The expected positions come from the same camera's ScreenToWorldPoint, so the assertions
		// do not depend on world coordinates. The Transform overload takes a camera and keeps the
		// object's current z distance.
		target.ScreenPlacement(ScreenPosition.UpperLeft, new Vector2(10, 20));
		Assert.Equal(mainCamera.ScreenToWorldPoint(new Vector3(10, 460, 10)), target.transform.position);
		Camera other = new GameObject("Other").AddComponent<Camera>();
		float distance = target.transform.position.z;
		target.transform.ScreenPlacement(ScreenPosition.LowerMiddle, other);
		Assert.Equal(other.ScreenToWorldPoint(new Vector3(400, 0, distance)), target.transform.position);
	}
}
