/*
 * Persistable static image with full and thumbnail image values and a caption, keyed by the server
 * id; Type has no explicit JSON attribute.
 */
using Newtonsoft.Json;
using CoreData.Domains.Contracts;
using Cirrious.MvvmCross.Community.Plugins.Sqlite;

namespace Cynevio.Domains
{
	public class StaticImage : EntityBase
	{
		[ PrimaryKey ]
		[ JsonProperty ("id") ]
		public override int ID { get; set; }

		[ JsonProperty("image") ]
		public string Image { get; set; }

		[ JsonProperty("image_thumb") ]
		public string Thumbnail { get; set; }

		[ JsonProperty("image_caption") ]
		public string Image_Caption { get; set; }

		public string Type { get; set; }
	}
}
