// Stand-in for MvvmCross 3's Network plugin (Cirrious.MvvmCross.Plugins.Network.Rest), its JSON
// REST client, and the WebBrowser plugin's task interface, which no registry serves. The client
// runs over HttpClient and Newtonsoft.Json.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;
using Newtonsoft.Json.Linq;

namespace Cirrious.MvvmCross.Plugins.WebBrowser
{
	public interface IMvxWebBrowserTask
	{
		void ShowWebPage(string url);
	}
}

namespace Cirrious.MvvmCross.Plugins.Network.Rest
{
	public class MvxRestRequest
	{
		public Uri Uri { get; set; }
		public string Verb { get; set; }
		public string Accept { get; set; }
		public object Tag { get; set; }

		public MvxRestRequest(string url, string verb = "GET", string accept = "application/json", object tag = null)
		{
			Uri = new Uri(url);
			Verb = verb;
			Accept = accept;
			Tag = tag;
		}

		public virtual HttpContent Content()
		{
			return null;
		}
	}

	/// <summary>Sends Parameters form-encoded in the body.</summary>
	public class MvxWwwFormRestRequest<T> : MvxRestRequest
	{
		public Dictionary<string, string> Parameters { get; private set; }

		public MvxWwwFormRestRequest(string url, string verb = "POST", string accept = "application/json", object tag = null)
			: base(url, verb, accept, tag)
		{
			Parameters = new Dictionary<string, string>();
		}

		public override HttpContent Content()
		{
			return new FormUrlEncodedContent(Parameters);
		}
	}

	public class MvxDecodedRestResponse<T>
	{
		public T Result { get; set; }
	}

	public interface IMvxJsonRestClient
	{
		void MakeRequestFor<T>(MvxRestRequest restRequest, Action<MvxDecodedRestResponse<T>> successAction, Action<Exception> errorAction);
	}

	/// <summary>
	/// Calls back on a pool thread. A refused or broken connection fails with WebException, a
	/// body that is not whole JSON with JsonReaderException, an error status with
	/// HttpRequestException.
	/// </summary>
	public class MvxJsonRestClient : IMvxJsonRestClient
	{
		private static readonly HttpClient Client = new HttpClient();

		public void MakeRequestFor<T>(MvxRestRequest restRequest, Action<MvxDecodedRestResponse<T>> successAction, Action<Exception> errorAction)
		{
			Task.Run(async () =>
			{
				var response = new MvxDecodedRestResponse<T>();
				try
				{
					var message = new HttpRequestMessage(new HttpMethod(restRequest.Verb), restRequest.Uri);
					message.Headers.Accept.ParseAdd(restRequest.Accept);
					message.Content = restRequest.Content();
					using (var reply = await Client.SendAsync(message))
					{
						var body = await reply.Content.ReadAsStringAsync();
						reply.EnsureSuccessStatusCode();
						response.Result = body.Trim().Length == 0 ? default(T) : JToken.Parse(body).ToObject<T>();
					}
				}
				catch (HttpRequestException ex) when (ex.StatusCode == null)
				{
					errorAction(new WebException(ex.Message, ex, WebExceptionStatus.ConnectFailure, null));
					return;
				}
				catch (IOException ex)
				{
					errorAction(new WebException(ex.Message, ex, WebExceptionStatus.ReceiveFailure, null));
					return;
				}
				catch (Exception ex)
				{
					errorAction(ex);
					return;
				}
				successAction(response);
			});
		}
	}
}
