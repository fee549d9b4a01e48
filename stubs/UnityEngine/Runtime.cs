// Stand-in for the game engine (UnityEngine): time, randomness, logging, saved preferences and
// scene loading.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
	public static class Time
	{
		public static float timeScale = 1f;
		public static float deltaTime { get { return Engine.FrameTime * timeScale; } }
		// Scaled time since the start, which Invoke and WaitForSeconds count in.
		internal static float time;
	}

	public static class Random
	{
		public static System.Random generator = new System.Random();

		public static int Range(int min, int max) { return generator.Next(min, max); }

		public static float Range(float min, float max) { return min + (float)generator.NextDouble() * (max - min); }

		public static float value { get { return (float)generator.NextDouble(); } }
	}

	public static class Debug
	{
		/// <summary>
		/// Writes to standard output in this stub, whereas Unity writes to its own console and log.
		/// </summary>
		public static void Log(object message) { Console.WriteLine(message); }
	}

	public class WaitForSeconds
	{
		internal float seconds;

		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public static class Application
	{
		public static void LoadLevel(string name) { Engine.pendingLoad = name; }

		public static void Quit()
		{
			PlayerPrefs.Save();
			Engine.quit = true;
		}
	}

	// Kept in a file in the user's home folder, or where PLAYERPREFS_FILE points, one key a line.
	public static class PlayerPrefs
	{
		static Dictionary<string, string> values;
		static bool dirty;

		public static string Path
		{
			get { return Environment.GetEnvironmentVariable("PLAYERPREFS_FILE") ?? System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), ".playerprefs"); }
		}

		static Dictionary<string, string> Values
		{
			get
			{
				if (values == null)
				{
					values = new Dictionary<string, string>();
					if (File.Exists(Path))
						foreach (string line in File.ReadAllLines(Path))
						{
							int tab = line.IndexOf('\t');
							if (tab > 0)
								values[line.Substring(0, tab)] = line.Substring(tab + 1);
						}
				}
				return values;
			}
		}

		// Reads the file again, as a new start of the program does.
		public static void Reload() { values = null; dirty = false; }

		public static int GetInt(string key)
		{
			string v;
			return Values.TryGetValue(key, out v) && int.TryParse(v, out int i) ? i : 0;
		}

		public static string GetString(string key)
		{
			string v;
			return Values.TryGetValue(key, out v) ? v : "";
		}

		public static void SetInt(string key, int value) { SetString(key, value.ToString()); }

		public static void SetString(string key, string value)
		{
			// Line breaks in a value become spaces in this stub, because its file holds one key a
			// line, whereas Unity stores the string as given.
			Values[key] = value.Replace("\n", " ");
			dirty = true;
		}

		public static void DeleteAll()
		{
			Values.Clear();
			dirty = true;
		}

		public static void Save()
		{
			if (!dirty)
				return;
			List<string> lines = new List<string>();
			foreach (KeyValuePair<string, string> kv in Values)
				lines.Add(kv.Key + "\t" + kv.Value);
			File.WriteAllLines(Path, lines);
			dirty = false;
		}
	}
}
