using System;
using System.IO;
using CoreData.Services;

namespace Cynevio.Android.Services
{
	/// <summary>
	/// The database file in the app's personal folder.
	/// </summary>
	public class StorageService : IStorageService
	{
		public string GetDatabaseFile()
		{
			var folder = Environment.GetFolderPath(Environment.SpecialFolder.Personal, Environment.SpecialFolderOption.DoNotVerify);
			Directory.CreateDirectory(folder);
			return Path.Combine(folder, "Cynevio.db");
		}
	}
}
