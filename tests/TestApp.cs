using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using Cirrious.CrossCore;
using Cirrious.CrossCore.IoC;
using Cirrious.MvvmCross.Platform;
using Cirrious.MvvmCross.Plugins.Network.Rest;
using Cirrious.MvvmCross.Plugins.WebBrowser;
using Cirrious.MvvmCross.ViewModels;
using Cirrious.MvvmCross.Views;
using CoreData.Services;
using CoreData.Services.Repository;
using Newtonsoft.Json.Linq;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Cynevio.Tests
{
	/// <summary>
	/// The core app as a platform setup joins it: a new IoC, the plugins, App.Initialize; the
	/// database and the settings in a temporary folder, the club web service stand-in on a free
	/// loopback port (through the proxy, as HTTP_PROXY does for the app), and the views recorded.
	/// </summary>
	public class TestApp : MvxSetup, IStorageService, IMvxViewDispatcher, IMvxWebBrowserTask
	{
		public static readonly string Folder = Directory.CreateTempSubdirectory("cynevio-tests").FullName;
		public static readonly string DataFile = Path.Combine(Folder, "club.json");
		private static readonly WebProxy Proxy = new WebProxy();
		private static string ClubAddress;

		public readonly List<MvxViewModelRequest> Shown = new List<MvxViewModelRequest>();
		public readonly List<string> WebPages = new List<string>();

		/// <summary>
		/// A started app with the shipped data, no stored rows and default settings (or, with
		/// keepSettings, those that the last start wrote).
		/// </summary>
		public TestApp(bool keepSettings = false)
		{
			Fresh(keepSettings);
			Initialize();
		}

		/// <summary>The club's shipped data, no stored rows and (unless kept) default settings.</summary>
		public static void Fresh(bool keepSettings = false)
		{
			if (ClubAddress == null)
			{
				Environment.SetEnvironmentVariable("HOME", Folder);
				HttpClient.DefaultProxy = Proxy;
				var server = ClubServer.ClubWebService.Build(new[] { "--urls", "http://127.0.0.1:0" }, DataFile);
				server.StartAsync().Wait();
				ClubAddress = server.Urls.First();
			}
			Write(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "club.json")));
			foreach (var settings in keepSettings ? new string[0] : Directory.GetFiles(Folder, "Cynevio.Settings.json", SearchOption.AllDirectories))
				File.Delete(settings);
			Proxy.Address = new Uri(ClubAddress);
			RepositoryServiceBase.ClearDatabase();
		}

		protected override IMvxApplication CreateApp()
		{
			return new App();
		}

		protected override void InitializePlatformServices()
		{
			Mvx.RegisterSingleton<IStorageService>(this);
			Mvx.RegisterSingleton<IMvxJsonRestClient>(new MvxJsonRestClient());
			Mvx.RegisterSingleton<IMvxViewDispatcher>(this);
			Mvx.RegisterSingleton<IMvxWebBrowserTask>(this);
		}

		public string GetDatabaseFile()
		{
			return Path.Combine(Folder, "Cynevio.db");
		}

		public bool ShowViewModel(MvxViewModelRequest request)
		{
			lock (Shown)
				Shown.Add(request);
			return true;
		}

		public void ShowWebPage(string url)
		{
			WebPages.Add(url);
		}

		public T Resolve<T>() where T : class
		{
			return Mvx.Resolve<T>();
		}

		/// <summary>The view model of a request, created and initialized as the view presenter does.</summary>
		public T Load<T>(MvxViewModelRequest request) where T : class
		{
			Assert.Equal(typeof(T), request.ViewModelType);
			return (T)Mvx.Resolve<IMvxViewModelLoader>().LoadViewModel(request);
		}

		public T Load<T>() where T : IMvxViewModel
		{
			return (T)Mvx.Resolve<IMvxViewModelLoader>().LoadViewModel(new MvxViewModelRequest<T>(null, null, MvxRequestedBy.UserAction));
		}

		public MvxViewModelRequest LastShown()
		{
			Until(() => Shown.Count > 0);
			lock (Shown)
				return Shown.Last();
		}

		/// <summary>Requests are refused.</summary>
		public void Offline()
		{
			var closed = new TcpListener(IPAddress.Loopback, 0);
			closed.Start();
			var port = ((IPEndPoint)closed.LocalEndpoint).Port;
			closed.Stop();
			Proxy.Address = new Uri("http://127.0.0.1:" + port);
		}

		/// <summary>Every answer is a JSON body cut short.</summary>
		public void CutShort()
		{
			var listener = new TcpListener(IPAddress.Loopback, 0);
			listener.Start();
			new Thread(() =>
			{
				while (true)
				{
					using (var client = listener.AcceptTcpClient())
					using (var stream = client.GetStream())
					{
						stream.Read(new byte[4096], 0, 4096);
						var body = "[{\"id\":1,\"title\":\"abg";
						var reply = "HTTP/1.1 200 OK\r\nContent-Type: application/json\r\nConnection: close\r\nContent-Length: "
							+ body.Length + "\r\n\r\n" + body;
						stream.Write(Encoding.ASCII.GetBytes(reply));
					}
				}
			}) { IsBackground = true }.Start();
			Proxy.Address = new Uri("http://" + listener.LocalEndpoint);
		}

		/// <summary>Changes the club's data file, as the club's editors would.</summary>
		public static void EditData(string from, string to)
		{
			var text = File.ReadAllText(DataFile);
			Assert.Contains(from, text);
			Write(text.Replace(from, to));
		}

		/// <summary>Replaces the data file at once, while the club web service may be reading it.</summary>
		private static void Write(string text)
		{
			File.WriteAllText(DataFile + ".new", text);
			File.Move(DataFile + ".new", DataFile, true);
		}

		public static void EditData(Action<JObject> change)
		{
			var data = JObject.Parse(File.ReadAllText(DataFile));
			change(data);
			Write(data.ToString());
		}

		/// <summary>Waits for what the app loads in the background.</summary>
		public static void Until(Func<bool> condition)
		{
			var end = DateTime.Now.AddSeconds(15);
			while (!Safe(condition))
			{
				Assert.True(DateTime.Now < end, "timed out");
				Thread.Sleep(20);
			}
		}

		private static bool Safe(Func<bool> condition)
		{
			try { return condition(); }
			catch (NullReferenceException) { return false; }
		}

		/// <summary>Calls a callback-style data service method and returns what it answered.</summary>
		public static T Answer<T>(Action<Action<T>, Action<Exception>> call)
		{
			var done = new ManualResetEventSlim();
			T result = default(T);
			Exception error = null;
			call(r => { result = r; done.Set(); }, e => { error = e; done.Set(); });
			Assert.True(done.Wait(15000), "no answer");
			if (error != null)
				throw error;
			return result;
		}
	}
}
