/*
 * Covers path style picks, a tile total of zero, untagged triggers, jetpack limits, Fire3 easing,
 * an interrupted fade and camera sway on each axis. Each test starts from a reset engine and a
 * scene built by Scenes, and checks values worked from the numbers Scenes sets.
 */
using System.Linq;
using UnityEngine;
using Xunit;
using static Host;
using Object = UnityEngine.Object;

// The rules, branches and harmless mistakes that the jobs rest on.
public class Rules
{
	public Rules()
	{
		Engine.Reset();
	}

	[Fact]
	public void PathStylesPickInOrderByWeightOrTheLastPiece()
	{
		// A limit of 0 does not stop the building, since the test expects over 20 pieces; array
		// order alternates straight and bend.
		Sample(PathStyle.useArrayOrder, 0);
		Run(300);
		Assert.Equal(new[] { "straight(Clone)", "bend(Clone)", "straight(Clone)", "bend(Clone)" }, Pieces().Take(4));
		Assert.True(Pieces().Length > 20);
		Engine.Reset();
		// Weights 1, 0 allow only straight, and the weights are then changed on the live
		// generator.
		pathiGen weighted = Sample(PathStyle.usePathPieceFrequency, 0, 1, 0);
		Assert.Equal("straight(Clone)", NextPiece());
		weighted.pathPieceFrequency = new float[] { 0, 1 };
		Assert.Equal("bend(Clone)", NextPiece());
		// The total was summed at start, so the roll is now above every weight.
		weighted.pathPieceFrequency = new float[] { 0, 0 };
		Assert.Equal("bend(Clone)", NextPiece());
	}

	[Fact]
	public void TotalTileCountOfZeroNeverEndsTheTiles()
	{
		Scenes.Level();
		// This is set before the first frame, so it is in place before Awake and Start are sent.
		One<gameData>().totalTileCount = 0;
		Run(400);
		Assert.True(gameData.tileCount > 20);
		Assert.Null(Find("end piece(Clone)"));
	}

	[Fact]
	public void UntaggedTriggersNeitherFinishNorCount()
	{
		Scenes.Level();
		Run(1);
		// An untagged collider, made a child of the first tile, is handed straight to both trigger
		// handlers.
		GameObject rock = Scenes.Make("rock", default, Find("first tile"));
		rock.AddComponent<Collider>();
		int live = pathiGenDemo.activeTileCount;
		One<endLevel>().OnTriggerEnter(rock.GetComponent<Collider>());
		One<outOfBounds>().OnTriggerEnter(rock.GetComponent<Collider>());
		Assert.Equal(live, pathiGenDemo.activeTileCount);
		Run(1);
		Assert.False(gameData.finishLineCrossed);
		Assert.Null(Find("first tile"));
	}

	[Fact]
	public void JetpackStaysWithinItsRange()
	{
		Scenes.Level();
		Input.Set("Jump", 1);
		Run(50);
		Transform player = Find("player");
		// 50 frames at 0.02 would pass 1.1, so 0.66 is a ceiling; the drop to −1 then shows 0.105
		// as a floor.
		Assert.Equal(0.66f, player.position.y);
		Input.Set("Jump", 0);
		player.position = new Vector3(0, -1, 0);
		Run(1);
		Assert.Equal(0.105f, player.position.y);
	}

	[Fact]
	public void Fire3EasesTheSpeedBackTowardItsMin()
	{
		Scenes.Level();
		Run(200);
		Input.Set("Fire3", 1);
		Run(75);
		Assert.Equal(-0.06f, gameData.levelSpeed, 0.001f);
		// Released, it ramps up from there; pressed again, it ramps down from where it got.
		Input.Set("Fire3", 0);
		Run(1);
		Assert.Equal(-0.06f, gameData.levelSpeed, 0.001f);
		Run(74);
		Input.Set("Fire3", 1);
		Run(1);
		Assert.Equal(-0.1f, gameData.levelSpeed, 0.001f);
	}

	[Fact]
	public void AnInterruptedFadeGoesOnFromItsColour()
	{
		Scenes.Level();
		SceneButton back = One<SceneButton>();
		Run(1);
		back.OnMouseEnter();
		Run(6);
		back.OnMouseExit();
		Run(1);
		// The back button's colour starts at 0: six frames reach r 0.48, and one frame after
		// leaving keeps 92% of that.
		Assert.Equal(0.48f * 0.92f, Colour(back).r, 0.001f);
		// A release alone, with no press, asks for a scene, and the level is cleared at the end of
		// the next frame.
		back.OnMouseUp();
		Run(1);
		Assert.Null(Find("player"));
	}

	[Fact]
	public void CameraSwayFollowsEachAxisOnlyWhenSwitchedOn()
	{
		Scenes.Level();
		cameraSway sway = One<cameraSway>();
		Transform player = Find("player"), camera = Find("camera");
		sway.useX = sway.useZ = false;
		player.position = new Vector3(1, 0.105f, 2);
		Run(1);
		// With x and z off, only y follows the player: 0.105 + 0.8.
		Near(new Vector3(0, 0.905f, -3), camera.position);
		sway.useX = true;
		sway.useY = false;
		player.position = new Vector3(1, 0.5f, 2);
		Run(1);
		// x now follows at 0.5 × 1, while y holds at 0.905 although the player rose to 0.5.
		Near(new Vector3(0.5f, 0.905f, -3), camera.position);
		sway.useX = false;
		sway.useZ = true;
		player.position = new Vector3(2, 0.5f, 2);
		Run(1);
		// z follows at 2 − 3, and x keeps 0.5 although the player moved to x 2.
		Near(new Vector3(0.5f, 0.905f, -1), camera.position);
	}
}
