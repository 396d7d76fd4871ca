// The host's part that Unity's scene files and physics would play: builds the two scenes out of
// the scripts of src/ and prefabs, and calls the trigger messages where physics would.
using System.Collections.Generic;
using UnityEngine;

public static class Scenes
{
	public static GameObject Make(string name, Vector3 at, Transform parent = null)
	{
		GameObject made = new GameObject(name);
		made.transform.parent = parent;
		made.transform.localPosition = at;
		return made;
	}

	// A piece of road one unit long, from its root toward -x, with the marker at its far end.
	public static GameObject Piece(string name)
	{
		GameObject piece = Make(name, default);
		Make("POINT roadEnd", new Vector3(-1, 0, 0), piece.transform);
		return piece;
	}

	// Scene 0: the start button, with sample paths and their starting pieces paired by index.
	public static StartScreenButton StartScreen()
	{
		GameObject button = Make("Start button", new Vector3(0, 1, 0));
		button.AddComponent<Renderer>().material.color = new Color(0.5f, 0.5f, 0.5f);
		StartScreenButton start = button.AddComponent<StartScreenButton>();
		start.overState = new Color(1, 0.8f, 0);
		start.clickState = new Color(1, 0, 0);
		start.sceneNumber = 1;
		start.startPoint = Make("start point", new Vector3(0, 0, 5)).transform;
		GameObject[] pieces = { Engine.Prefab(Piece("straight")), Engine.Prefab(Piece("bend")) };
		PathStyle[] styles = { PathStyle.useArrayOrder, PathStyle.usePathPieceFrequency };
		start.pathiGenExamples = new GameObject[styles.Length];
		start.startingPath = new GameObject[styles.Length];
		for (int i = 0; i < styles.Length; i++)
		{
			GameObject example = Make("sample path " + i, default);
			pathiGen generator = example.AddComponent<pathiGen>();
			generator.pathStyle = styles[i];
			generator.pathPieces = pieces;
			generator.pathPieceFrequency = new float[] { 1, 3 };
			generator.pathPieceLimit = 5;
			generator.newPathTime = 0.2f;
			start.pathiGenExamples[i] = Engine.Prefab(example);
			start.startingPath[i] = Engine.Prefab(Piece("start piece " + i));
		}
		return start;
	}

	// A tile of the level: it scrolls toward +x, is cleaned up past x = 3 and scrolls its texture.
	static GameObject Tile(string name)
	{
		GameObject tile = Piece(name);
		tile.AddComponent<tileMovement>().negativeDirection = true;
		tile.AddComponent<TileCleanup>();
		tile.AddComponent<Renderer>().materials = new[] { new Material(), new Material() };
		tile.AddComponent<textureMover>().movementSpeed = 0.5f;
		return tile;
	}

	static GameObject Trigger(string name, string tag, Transform parent)
	{
		GameObject trigger = Make(name, default, parent);
		trigger.tag = tag;
		trigger.AddComponent<Collider>();
		return trigger;
	}

	// Scene 1: the level.
	public static void Level()
	{
		GameObject level = Make("level", default);
		gameData data = level.AddComponent<gameData>();
		data.levelSpeedMax = 0.1f;
		data.totalTileCount = 20;
		data.maxActiveTiles = 6;
		data.decelTime = 1;
		data.textColour = new Color(1, 1, 1);
		acceleration speed = level.AddComponent<acceleration>();
		speed.speedMin = 0.02f;
		speed.accelerateTime = 3;
		pathiGenDemo stream = level.AddComponent<pathiGenDemo>();
		GameObject gated = Tile("gated tile");
		Trigger("gate", "collider", gated.transform);
		stream.pathPieces = new[] { Engine.Prefab(Tile("tile")), Engine.Prefab(gated) };
		GameObject end = Make("end piece", default);
		end.AddComponent<tileMovement>().negativeDirection = true;
		Trigger("finish line", "finishLine", end.transform);
		stream.endPath = Engine.Prefab(end);
		Tile("first tile");
		GameObject player = Make("player", new Vector3(0, 0.105f, 0));
		player.AddComponent<Rigidbody>();
		playerMovement steering = player.AddComponent<playerMovement>();
		steering.horizontalSpeed = 1;
		steering.verticalSpeed = 1;
		steering.tilt = 30;
		jetpack jet = player.AddComponent<jetpack>();
		jet.boostHeight = 0.02f;
		jet.gravity = 0.01f;
		player.AddComponent<endLevel>();
		GameObject camera = Make("camera", new Vector3(0, 1, -3));
		steering.theCamera = camera;
		camera.AddComponent<FollowCamera>().FollowObj = player.transform;
		cameraSway sway = camera.AddComponent<cameraSway>();
		sway.useX = sway.useY = sway.useZ = true;
		sway.xTarget = sway.yTarget = sway.zTarget = player;
		sway.swayMultiplier = 0.5f;
		sway.yOffset = 0.8f;
		sway.cameraOffset = -3;
		Make("out of bounds", new Vector3(2.5f, 0, 0)).AddComponent<outOfBounds>();
		foreach (string name in new[] { "GUI-playerVelocity", "GUI-tileCount", "GUI-distanceTravelled" })
		{
			Make(name, default).AddComponent<GUIText>();
		}
		GameObject back = Make("Back button", default);
		back.AddComponent<Renderer>();
		SceneButton button = back.AddComponent<SceneButton>();
		button.overState = new Color(1, 0.8f, 0);
		button.clickState = new Color(1, 0, 0);
	}

	static readonly HashSet<Collider> reachedPlayer = new HashSet<Collider>(), reachedBounds = new HashSet<Collider>();

	// As physics would: a collider enters the player once its x reaches the player's, and the
	// out-of-bounds volume once it reaches the volume's.
	public static void Triggers()
	{
		endLevel player = Object.FindObjectsOfType<endLevel>()[0];
		outOfBounds bounds = Object.FindObjectsOfType<outOfBounds>()[0];
		foreach (Collider collider in Object.FindObjectsOfType<Collider>())
		{
			float x = collider.transform.position.x;
			if (x >= player.transform.position.x && reachedPlayer.Add(collider))
			{
				player.OnTriggerEnter(collider);
			}
			if (x >= bounds.transform.position.x && reachedBounds.Add(collider))
			{
				bounds.OnTriggerEnter(collider);
			}
		}
	}
}
