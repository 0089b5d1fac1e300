/*
 * Serializable device record with an id, name, token, type and channel, each mapped from a JSON
 * key; the two constants hold the type strings for iOS and Android.
 */
using System;
using Newtonsoft.Json;

namespace Cynevio.Domains
{
	public class Device
	{
		public const string TypeIos = "ios";
		public const string TypeAndroid = "android";

		[JsonProperty("id")]
		public int Id { get; set; }

		[JsonProperty("name")]
		public string Name { get; set; }

		[JsonProperty("token")]
		public string Token { get; set; }

		[JsonProperty("type")]
		public string Type { get; set; }

		[JsonProperty("channel")]
		public string Channel { get; set; }
	}
}
