/*
 * Team entity stored in SQLite under the server id, with the full name, short name and image
 * references from JSON; Event, Ticker and Table hold references to it in memory.
 */
using CoreData.Domains.Contracts;
using Newtonsoft.Json;
using Cirrious.MvvmCross.Community.Plugins.Sqlite;

namespace Cynevio.Domains
{
	public class Team : EntityBase
	{
		[ JsonProperty ("id") ]
		[ PrimaryKey ]
		public override int ID { get; set; }

		[ JsonProperty("name") ]
		public string Name { get; set; }

		[ JsonProperty("short") ]
		public string Short_Name { get; set; }

		[ JsonProperty("image") ]
		public string Image { get; set; }

		[ JsonProperty("image_thumb") ]
		public string Thumbnail { get; set; }
	}
}
