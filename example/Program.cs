// The host's part, played in place of Unity: builds the scene (a game object with Futile and the game's
// EighthContinentBehaviour), steps the player loop, hands in the user's touches and, after each command,
// prints what is on screen, the sounds started since the command before and what is playing now.
//
//   dotnet run --project example -- [WIDTH HEIGHT]
//
// Commands, one a line: tap TEXT | tap X Y | swipe X1 Y1 X2 Y2 | wait SECONDS | resize W H | screen | quit
using System;
using System.Globalization;
using UnityEngine;

public static class Program
{
	const float SETTLE_SECONDS = 1f;

	public static int Main(string[] args)
	{
		int width = args.Length >= 2 ? int.Parse(args[0]) : 1024;
		int height = args.Length >= 2 ? int.Parse(args[1]) : 768;
		Screen.SetResolution(width, height, false);

		GameObject scene = new GameObject("EighthContinent");
		scene.AddComponent<Futile>();
		scene.AddComponent<EighthContinentBehaviour>();
		FutileHost.Wait(2.5f);
		Print();

		string line;
		while (!Application.isQuitting && (line = Console.ReadLine()) != null) {
			line = line.Trim();
			if (line.Length == 0) {
				continue;
			}
			Console.WriteLine("> " + line);
			if (Run(line)) {
				FutileHost.Wait(SETTLE_SECONDS);
			}
			if (!Application.isQuitting) {
				Print();
			}
		}
		if (!Application.isQuitting) {
			Application.Quit();
		}
		return 0;
	}

	static bool Run(string line)
	{
		string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		string rest = line.Substring(words[0].Length).Trim();
		float[] numbers = Numbers(words);
		switch (words[0]) {
		case "tap":
			if (numbers != null && numbers.Length == 2) {
				FutileHost.Tap(new Vector2(numbers[0], numbers[1]));
			} else if (!FutileHost.Tap(rest)) {
				Console.WriteLine("No visible label holds \"" + rest + "\"");
				return false;
			}
			return true;
		case "swipe":
			if (numbers == null || numbers.Length != 4) {
				break;
			}
			FutileHost.Swipe(new Vector2(numbers[0], numbers[1]), new Vector2(numbers[2], numbers[3]));
			return true;
		case "wait":
			if (numbers == null || numbers.Length != 1) {
				break;
			}
			FutileHost.Wait(numbers[0]);
			return false;
		case "resize":
			if (numbers == null || numbers.Length != 2) {
				break;
			}
			FutileHost.Resize((int) numbers[0], (int) numbers[1]);
			return true;
		case "screen":
			return false;
		case "quit":
			Application.Quit();
			return false;
		}
		Console.WriteLine("Commands: tap TEXT | tap X Y | swipe X1 Y1 X2 Y2 | wait SECONDS | resize W H | screen | quit");
		return false;
	}

	// The numbers after the command, or null if any word is not a number.
	static float[] Numbers(string[] words)
	{
		float[] numbers = new float[words.Length - 1];
		for (int i = 1; i < words.Length; i++) {
			if (!float.TryParse(words[i], NumberStyles.Float, CultureInfo.InvariantCulture, out numbers[i - 1])) {
				return null;
			}
		}
		return numbers;
	}

	static void Print()
	{
		Console.WriteLine("--- screen " + Screen.width + "x" + Screen.height + " ---");
		foreach (string shown in FutileHost.DescribeScreen()) {
			Console.WriteLine("  " + shown);
		}
		foreach (string sound in AudioSource.TakeStartedSounds()) {
			Console.WriteLine("  sound: " + sound);
		}
		foreach (string sound in AudioSource.DescribePlaying()) {
			Console.WriteLine("  playing: " + sound);
		}
	}
}
