/*
 * Persistable advert entity with an image, a label and a link, each filled from the JSON key of
 * the same name.
 */
using CoreData.Domains.Contracts;
using Newtonsoft.Json;
using Cirrious.MvvmCross.Community.Plugins.Sqlite;

namespace Cynevio.Domains
{
	public class AdvertBase : EntityBase
	{
		[JsonProperty("image")]
		public string Image { get; set; }

		[JsonProperty("label")]
		public string Label { get; set; }

		[JsonProperty("link")]
		public string Link { get; set; }
	}
}
