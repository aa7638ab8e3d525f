// Stand-in for the Unity engine (with its iAd banner): only the members that src/ and its host call.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Reflection;

namespace UnityEngine
{
	public class MonoBehaviour
	{
		float time;
		Dictionary<IEnumerator, float> routines = new();

		// Runs the routine to its next yield and notes when that wait ends.
		public void StartCoroutine(IEnumerator routine)
		{
			routines.Remove(routine);
			if (routine.MoveNext())
			{
				routines[routine] = time + ((routine.Current as WaitForSeconds)?.seconds ?? 0);
			}
		}

		// One frame: the clock moves on and each routine whose wait is over resumes.
		public void Step(float seconds)
		{
			time += seconds;
			foreach (IEnumerator routine in new List<IEnumerator>(routines.Keys))
			{
				if (routines[routine] <= time)
				{
					StartCoroutine(routine);
				}
			}
		}

		public void SendMessage(string methodName) { GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(this, null); }
	}

	public class WaitForSeconds
	{
		public float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public class TextAsset
	{
		public string text;
	}

	public static class Resources
	{
		public static object Load(string path, Type type)
		{
			string file = Path.Combine("Resources", path + ".txt");
			return File.Exists(file) ? new TextAsset { text = File.ReadAllText(file) } : null;
		}
	}

	public static class Debug
	{
		public static void Log(object message) { Console.WriteLine(message); }
		public static void LogError(object message) { Console.WriteLine(message); }
	}

	public static class SystemInfo
	{
		public static string deviceModel;
	}

	public static class Screen
	{
		public static ScreenOrientation orientation;
	}

	public enum ScreenOrientation { Portrait, LandscapeLeft, LandscapeRight }
	public enum DeviceOrientation { LandscapeLeft }
	public enum ADPosition { Bottom }

	public class ADBannerView
	{
		// The outcome that the host gives for the next banners: loaded when null.
		public static Error nextError;

		public bool autoSize;
		public ADPosition autoPosition;
		public bool loaded { get { return nextError == null; } }
		public Error error { get { return nextError; } }
		public void Show() { Console.WriteLine("iAd banner shown"); }

		public class Error
		{
			public int code;
			public string description, reason;
		}
	}
}
