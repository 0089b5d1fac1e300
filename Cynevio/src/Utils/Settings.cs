using System;
using System.IO;
using Cynevio.Domains;
using Newtonsoft.Json.Linq;

namespace Cynevio.Utils
{
	/// <summary>
	/// The user's settings and the registered push device, kept in a JSON file in the app's
	/// personal folder, so that the next start of the app reads what this one wrote.
	/// </summary>
	public static class Settings
	{
		private static readonly object m_Lock = new object();

		private static string FilePath
		{
			get { return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal, Environment.SpecialFolderOption.DoNotVerify), "Cynevio.Settings.json"); }
		}

		private static JObject Read()
		{
			return File.Exists(FilePath) ? JObject.Parse(File.ReadAllText(FilePath)) : new JObject();
		}

		private static T Get<T>(string key, T defaultValue)
		{
			lock (m_Lock)
			{
				JToken value;
				return Read().TryGetValue(key, out value) ? value.ToObject<T>() : defaultValue;
			}
		}

		private static void Set<T>(string key, T value)
		{
			lock (m_Lock)
			{
				var settings = Read();
				settings[key] = value == null ? JValue.CreateNull() : JToken.FromObject(value);
				Directory.CreateDirectory(Path.GetDirectoryName(FilePath));
				File.WriteAllText(FilePath, settings.ToString());
			}
		}

		/// <summary>
		/// Play the splash video at start; on until the user declines it.
		/// </summary>
		public static bool ShowVideoEnable
		{
			get { return Get("ShowVideoEnable", true); }
			set { Set("ShowVideoEnable", value); }
		}

		/// <summary>
		/// Set while the splash video runs, so a start that did not get through it skips the video.
		/// </summary>
		public static bool ShowVideoFailed
		{
			get { return Get("ShowVideoFailed", false); }
			set { Set("ShowVideoFailed", value); }
		}

		public static bool PushNewsEnable
		{
			get { return Get("PushNewsEnable", true); }
			set { Set("PushNewsEnable", value); }
		}

		public static bool PushGoalEnable
		{
			get { return Get("PushGoalEnable", true); }
			set { Set("PushGoalEnable", value); }
		}

		public static bool SendReportsEnable
		{
			get { return Get("SendReportsEnable", true); }
			set { Set("SendReportsEnable", value); }
		}

		/// <summary>
		/// True until the news list has run its first-start steps.
		/// </summary>
		public static bool IsFirstAppStart
		{
			get { return Get("IsFirstAppStart", true); }
			set { Set("IsFirstAppStart", value); }
		}

		/// <summary>
		/// The device as the web service registered it; null while not registered.
		/// </summary>
		public static Device CurrentDevice
		{
			get { return Get<Device>("CurrentDevice", null); }
			set { Set("CurrentDevice", value); }
		}
	}

	/// <summary>
	/// The push channels a device subscribes to.
	/// </summary>
	public static class Push
	{
		public const string Channel_News = "news";
		public const string Channel_Ticker = "ticker";
	}
}
