/*
 * Persistable static content page with a title, images and a body, read from JSON and keyed by the
 * server id. Type has no explicit JSON attribute but is stored as a column.
 */
using System;
using Newtonsoft.Json;
using CoreData.Domains.Contracts;
using Cynevio.ViewModels.News;
using Cirrious.MvvmCross.Community.Plugins.Sqlite;

namespace Cynevio.Domains
{
	public class StaticContent : EntityBase
	{
		[ JsonProperty ("id") ]
		[ PrimaryKey ]
		public override int ID { get; set; }

		[ JsonProperty("title") ]
		public string Title { get; set; }

		[ JsonProperty("image") ]
		public string Image { get; set; }

		[ JsonProperty("image_thumb") ]
		public string Thumbnail { get; set; }

		[ JsonProperty("content") ]
		public string Content { get; set; }

		public string Type { get; set; }
	}
}
