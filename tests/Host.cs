using System.Linq;
using UnityEngine;
using Xunit;
using Object = UnityEngine.Object;

// The scripts keep static state: one test at a time, each from an empty scene.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

static class Host
{
	public static void Run(int frames, bool triggers = false)
	{
		for (int i = 0; i < frames; i++)
		{
			Engine.Step(0.02f);
			if (triggers)
			{
				Scenes.Triggers();
			}
		}
	}

	public static T One<T>() where T : Component => Object.FindObjectsOfType<T>()[0];

	public static void Near(Vector3 expected, Vector3 actual)
	{
		Assert.Equal(expected.x, actual.x, 0.001f);
		Assert.Equal(expected.y, actual.y, 0.001f);
		Assert.Equal(expected.z, actual.z, 0.001f);
	}

	public static Color Colour(Component button) => button.GetComponent<Renderer>().material.color;

	public static Transform Find(string name) => GameObject.Find(name)?.transform;

	// The pieces that a sample path has built, in order.
	public static string[] Pieces() => Object.FindObjectsOfType<Transform>().Select(t => t.name).Where(n => n == "straight(Clone)" || n == "bend(Clone)").ToArray();

	// The start screen with one sample path, its generator set as given, run until it has started.
	public static pathiGen Sample(PathStyle style, int limit, params float[] weights)
	{
		StartScreenButton start = Scenes.StartScreen();
		start.pathiGenExamples = start.pathiGenExamples.Take(1).ToArray();
		pathiGen generator = start.pathiGenExamples[0].GetComponent<pathiGen>();
		generator.pathStyle = style;
		generator.pathPieceLimit = limit;
		generator.pathPieceFrequency = weights;
		Run(2);
		return One<pathiGen>();
	}

	// Runs until the sample path has built one more piece, and names it.
	public static string NextPiece()
	{
		int built = Pieces().Length;
		for (int frame = 0; frame < 100 && Pieces().Length == built; frame++)
		{
			Run(1);
		}
		return Pieces().Last();
	}
}
