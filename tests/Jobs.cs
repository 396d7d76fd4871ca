/*
 * Runs the start screen and the level that Scenes builds through Host's 0.02 s frames, with
 * trigger messages where a test asks for them. Each test then checks colours, positions, counts,
 * speeds and HUD text against values worked from the numbers Scenes sets. xUnit makes a new
 * instance for each test, so the constructor resets the engine before every one.
 */
using System.Linq;
using UnityEngine;
using Xunit;
using static Host;
using Object = UnityEngine.Object;

// One test a job of ../shared/JOBS.md, through the scenes that the example builds.
public class Jobs
{
	public Jobs()
	{
		// Reset clears only engine state; the scripts' statics, such as
		// gameData.distanceTravelled, keep their values from one test to the next.
		Engine.Reset();
	}

	[Fact]
	public void MenuButtonFadesOnHoverAndLoadsItsSceneOnRelease()
	{
		StartScreenButton start = Scenes.StartScreen();
		// Awake and Start are only sent inside Engine.Step, so one frame must pass before the
		// hover.
		Run(1);
		start.OnMouseEnter();
		Run(6);
		// The fade goes from grey 0.5 toward overState red 1: 0.74 is 48% of the way after 6
		// frames, and 0.98 is 96% after 16.
		Assert.Equal(0.74f, Colour(start).r, 0.001f);
		Run(10);
		Assert.Equal(0.98f, Colour(start).r, 0.001f);
		start.OnMouseExit();
		Run(15);
		Assert.Equal(0.52f, Colour(start).r, 0.01f);
		start.OnMouseDown();
		Assert.Equal(start.clickState, Colour(start));
		start.OnMouseUp();
		Assert.Equal(start.overState, Colour(start));
		Assert.Equal(1, Application.loadedLevel);
		Run(1);
		Assert.Null(Find("Start button"));
	}

	[Fact]
	public void StartScreenPlacesAPairedSamplePathAtTheStartPoint()
	{
		// The pick is random: a few starts see both pairs.
		for (int i = 0; i < 10; i++)
		{
			Engine.Reset();
			Scenes.StartScreen();
			Run(1);
			// A name such as "sample path 1(Clone)" has its index digit right after the prefix,
			// which names the paired "start piece 1(Clone)".
			Transform sample = One<pathiGen>().transform, first = Find("start piece " + sample.name["sample path ".Length] + "(Clone)");
			Near(new Vector3(0, 0, 5), sample.position);
			Near(new Vector3(0, 0, 5), first.position);
		}
	}

	[Fact]
	public void PathGeneratorBuildsItsLimitOfPiecesAtTheRoadEnd()
	{
		Sample(PathStyle.useRandomFromArray, 3);
		Run(200);
		Transform[] pieces = Object.FindObjectsOfType<Transform>().Where(t => Pieces().Contains(t.name) && t.parent == null).ToArray();
		// Each piece runs one unit toward −x from its root, so the three pieces line up after the
		// start piece's marker at −1, and the last marker sits at −4.
		Assert.Equal(new[] { -1f, -2f, -3f }, pieces.Select(t => t.position.x));
		Assert.Equal(-4f, Find("POINT roadEnd").position.x);
		Assert.Single(Object.FindObjectsOfType<Transform>(), t => t.name == "POINT roadEnd");
	}

	[Fact]
	public void TileStreamSpawnsUpToItsCapUntilTheTotalThenTheEndPieceOnce()
	{
		Scenes.Level();
		int most = 0;
		for (int frame = 0; frame < 400; frame++)
		{
			Run(1);
			most = System.Math.Max(most, pathiGenDemo.activeTileCount);
		}
		Assert.Equal(7, most);
		Assert.Equal(20, gameData.tileCount);
		Assert.Single(Object.FindObjectsOfType<Transform>(), t => t.name == "end piece(Clone)");
	}

	[Fact]
	public void TilesScrollByTheLevelSpeedEachFrame()
	{
		Scenes.Level();
		Run(10);
		Transform tile = Find("first tile");
		Vector3 before = tile.position;
		Run(1);
		// levelSpeed is negative by now, so x − levelSpeed moves the tile toward +x; with Z and
		// negativeDirection off, the speed is added instead.
		Assert.Equal(before.x - gameData.levelSpeed, tile.position.x, 0.0001f);
		tile.GetComponent<tileMovement>().direction = Direction.translateZ;
		tile.GetComponent<tileMovement>().negativeDirection = false;
		Run(1);
		Assert.Equal(before.z + gameData.levelSpeed, tile.position.z, 0.0001f);
	}

	[Fact]
	public void TilesPastTheEndOrOutOfBoundsAreDestroyedAndUncounted()
	{
		Scenes.Level();
		pathiGenDemo stream = One<pathiGenDemo>();
		stream.pathPieces = new[] { stream.pathPieces[1] };
		Run(150, true);
		Assert.Null(Find("first tile"));
		Assert.True(gameData.tileCount > 10);
		Assert.Equal(Object.FindObjectsOfType<TileCleanup>().Length, pathiGenDemo.activeTileCount);
		// A slow frame runs FixedUpdate several times before the destroy takes effect.
		One<TileCleanup>().transform.position = new Vector3(4, 0, 0);
		Engine.Step(0.1f);
		Assert.Equal(Object.FindObjectsOfType<TileCleanup>().Length, pathiGenDemo.activeTileCount);
	}

	[Fact]
	public void LevelSpeedEasesFromItsMinToItsMax()
	{
		Scenes.Level();
		Run(75);
		// 1.5 s is half of accelerateTime 3, so 0.02 + 0.5 × (0.1 − 0.02) = 0.06, and 0.06 / 0.1
		// gives the multiplier 0.6.
		Assert.Equal(-0.06f, gameData.levelSpeed, 0.001f);
		Assert.Equal(0.6f, gameData.playerVelocityMultiplier, 0.01f);
		Run(100);
		Assert.Equal(-0.1f, gameData.levelSpeed, 0.0001f);
	}

	[Fact]
	public void FinishLineStopsTheLevelWithinItsDecelTime()
	{
		Scenes.Level();
		for (int frame = 0; frame < 400 && !gameData.finishLineCrossed; frame++)
		{
			Run(1, true);
		}
		Assert.True(gameData.finishLineCrossed);
		float speed = gameData.levelSpeed;
		Run(25);
		// 25 frames are 0.5 s, half of decelTime 1, so about half of the speed at the crossing is
		// left.
		Assert.InRange(gameData.levelSpeed / speed, 0.4f, 0.6f);
		Run(100);
		Assert.Equal(0, gameData.levelSpeed);
	}

	[Fact]
	public void HudShowsSpeedTilesAndDistanceInItsColour()
	{
		gameData.distanceTravelled = 0;
		Scenes.Level();
		Run(200);
		string[] texts = new[] { "GUI-playerVelocity", "GUI-tileCount", "GUI-distanceTravelled" }.Select(name => Find(name).GetComponent<GUIText>().text).ToArray();
		Assert.Equal(new[] { "Level Speed: 0.099999994", "Tile Count: " + gameData.tileCount + " / 20", "Distance Travelled: 2.8m" }, texts);
		Assert.Equal(One<gameData>().textColour, Find("GUI-tileCount").GetComponent<GUIText>().material.color);
	}

	[Fact]
	public void SteeringMovesAndRollsThePlayer()
	{
		Scenes.Level();
		Run(175);
		Transform player = Find("player");
		Input.Set("Horizontal", 1);
		Input.Set("Vertical", -1);
		Run(10);
		// Ten frames at speed 1 and 0.02 s move the player 0.2 on x and −0.2 on z, and Horizontal
		// +1 rolls it to −tilt.
		Near(new Vector3(0.2f, 0.105f, -0.2f), player.position);
		Assert.Equal(-30, player.eulerAngles.z, 0.01f);
	}

	[Fact]
	public void JetpackLiftsWhileJumpIsHeldAndFallsAfter()
	{
		Scenes.Level();
		Input.Set("Jump", 1);
		Run(5);
		Transform player = Find("player");
		// Five frames at boostHeight 0.02 lift it from 0.105 to 0.205; three frames at gravity
		// 0.01 bring it down to 0.175.
		Assert.Equal(0.205f, player.position.y, 0.0001f);
		Input.Set("Jump", 0);
		Run(3);
		Assert.Equal(0.175f, player.position.y, 0.0001f);
	}

	[Fact]
	public void CameraFollowsAndFacesThePlayer()
	{
		Scenes.Level();
		Find("player").position = new Vector3(1, 0.105f, 2);
		Run(2);
		Transform camera = Find("camera");
		// x is 1 × swayMultiplier 0.5, y is 0.105 + yOffset 0.8, and z is 2 + cameraOffset −3.
		// LookAt toward the offset (0.5, −0.8, 3) gives a yaw of atan2(0.5, 3) ≈ 9.46° and a pitch
		// of −atan2(−0.8, √9.25) ≈ 14.74°.
		Near(new Vector3(0.5f, 0.905f, -1), camera.position);
		Assert.Equal(9.46f, camera.eulerAngles.y, 0.01f);
		Assert.Equal(14.74f, camera.eulerAngles.x, 0.01f);
	}

	[Fact]
	public void RoadTextureScrollsWithTime()
	{
		Scenes.Level();
		Run(10);
		Material[] road = Find("first tile").GetComponent<Renderer>().materials;
		// 0.09 equals movementSpeed 0.5 × 0.18 s, the Time.time seen during the tenth frame,
		// because Step adds a frame's seconds only after its messages.
		Assert.Equal(0.09f, road[1].mainTextureOffset.y, 0.0001f);
		Assert.Equal(0, road[0].mainTextureOffset.y);
	}
}
