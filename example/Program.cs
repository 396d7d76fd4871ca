// The start: runs the start screen, then the level, frame by frame at 50 frames a second,
// holding the keys a player would hold, and prints what the player would see.
using System;
using System.Linq;
using UnityEngine;
using Object = UnityEngine.Object;

// A frame of 0.02 s equals the engine's fixed step, so each Engine.Step runs FixedUpdate once.
const float step = 1 / 50f;
// These frames send no trigger messages; the level loop below calls Scenes.Triggers itself.
void Run(int frames)
{
	for (int i = 0; i < frames; i++)
	{
		Engine.Step(step);
	}
}

StartScreenButton start = Scenes.StartScreen();
Renderer look = start.GetComponent<Renderer>();
Run(75);
// Prefabs were taken out of the scene, so only live root objects are named here.
Console.WriteLine("Start screen: " + string.Join(", ", Object.FindObjectsOfType<Transform>().Where(t => t.parent == null).Select(t => t.name)));
start.OnMouseEnter();
Run(6);
Console.WriteLine("Hover, part way: " + look.material.color);
Run(10);
Console.WriteLine("Hover, faded in: " + look.material.color);
start.OnMouseExit();
Run(15);
Console.WriteLine("Left: " + look.material.color);
// Press and release come between frames, so the printed colours are the ones these calls leave.
start.OnMouseDown();
Console.WriteLine("Pressed: " + look.material.color);
start.OnMouseUp();
Console.WriteLine("Released: " + look.material.color + "; level asked for: " + Application.loadedLevel);
// The load request clears the whole scene at the end of this frame, so the level is built into an
// empty scene.
Run(1);

Scenes.Level();
Transform player = GameObject.Find("player").transform, camera = GameObject.Find("camera").transform;
for (int frame = 1; frame <= 3000; frame++)
{
	// The scripted keys are right for frames 51–75, up for 76–100, left for 101–125, jump for
	// 61–90 and Fire3 for 201–250.
	Input.Set("Horizontal", frame > 50 && frame <= 75 ? 1 : frame > 100 && frame <= 125 ? -1 : 0);
	Input.Set("Vertical", frame > 75 && frame <= 100 ? 1 : 0);
	Input.Set("Jump", frame > 60 && frame <= 90 ? 1 : 0);
	Input.Set("Fire3", frame > 200 && frame <= 250 ? 1 : 0);
	// This is the previous frame's flag, so the crossing is printed only once.
	bool finished = gameData.finishLineCrossed;
	Engine.Step(step);
	Scenes.Triggers();
	bool stopped = gameData.finishLineCrossed && gameData.levelSpeed == 0;
	if (gameData.finishLineCrossed && !finished)
	{
		Console.WriteLine("Finish line crossed at frame " + frame);
	}
	if (frame % 25 == 0 || stopped)
	{
		string hud = string.Join(" | ", new[] { "GUI-playerVelocity", "GUI-tileCount", "GUI-distanceTravelled" }.Select(name => GameObject.Find(name).GetComponent<GUIText>().text));
		// This is null once no scrolling tile is left in the scene.
		textureMover road = Object.FindObjectsOfType<textureMover>().FirstOrDefault();
		Console.WriteLine($"{frame,4}: {hud} | player {player.position} roll {player.eulerAngles.z:0.0} | camera {camera.position} angles {camera.eulerAngles} | live tiles {pathiGenDemo.activeTileCount}" + (road != null ? $" | texture offset {road.GetComponent<Renderer>().materials[1].mainTextureOffset.y:0.00}" : ""));
	}
	if (stopped)
	{
		break;
	}
}
SceneButton back = Object.FindObjectsOfType<SceneButton>()[0];
back.OnMouseDown();
back.OnMouseUp();
Console.WriteLine("Back button released; level asked for: " + Application.loadedLevel);
Run(1);
