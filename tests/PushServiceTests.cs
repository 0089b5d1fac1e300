/*
 * Takes one device through registration, a channel unsubscribe and resubscribe, and unregistration
 * via IPushService. The server's console lines are recorded in a StringWriter, and Console.Out is
 * restored in finally because it is process-wide.
 */
using System;
using System.IO;
using Cynevio.Domains;
using Cynevio.Services;
using Cynevio.Utils;
using Xunit;

namespace Cynevio.Tests
{
	/// <summary>
	/// Push registration with the club web service stand-in, which prints what it records.
	/// </summary>
	public class PushServiceTests
	{
		private readonly TestApp m_App = new TestApp();

		[Fact]
		public void ARegisteredDeviceGetsItsIdAndItsChannelsChanged()
		{
			var push = m_App.Resolve<IPushService>();
			var recorded = new StringWriter();
			var console = Console.Out;
			Console.SetOut(recorded);
			try
			{
				// Result blocks until registration finishes. The server assigns the Id, and the
				// device is stored as Settings.CurrentDevice.
				var device = push.RegisterDevice(new Device { Name = "Pixel", Token = "t1", Type = Device.TypeAndroid, Channel = "news,ticker" }).Result;
				Assert.True(device.Id > 0);
				Assert.Equal(device.Id, Settings.CurrentDevice.Id);

				push.UnsubscribeChannel(Push.Channel_News);
				// Channel changes complete asynchronously, so the test waits for the server's
				// line.
				TestApp.Until(() => recorded.ToString().Contains("unsubscribe: device " + device.Id + " channel news, now ticker"));
				push.SubscribeChannel(Push.Channel_News);
				// A resubscribed channel is appended after the remaining ones, giving
				// "ticker,news".
				TestApp.Until(() => recorded.ToString().Contains("subscribe: device " + device.Id + " channel news, now ticker,news"));

				push.UnregisterDevice().Wait();
				// Unregistering clears the stored device.
				Assert.Null(Settings.CurrentDevice);
				Assert.Contains("unregister: device " + device.Id, recorded.ToString());
			}
			finally
			{
				Console.SetOut(console);
			}
		}
	}
}
