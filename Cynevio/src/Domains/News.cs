/*
 * News article entity stored in SQLite under the server id and read from JSON. Create_Date is a
 * Unix timestamp shown as a local dd.MM.yyyy date. Links comes from JSON but is kept out of the
 * article row.
 */
using System.Collections.Generic;
using Newtonsoft.Json;
using CoreData.Domains.Contracts;
using System;
using Cirrious.MvvmCross.Community.Plugins.Sqlite;
using Cynevio.Utils;
using System.Globalization;

namespace Cynevio.Domains
{
	public class News : EntityBase
	{
		[ JsonProperty ("id") ]
		[ PrimaryKey ]
		public override int ID { get; set; }

		[ JsonProperty("create_date") ]
		public long Create_Date { get; set; }

		[ Ignore ]
		public string Create_Date_Formated { 
			get { 
				return Create_Date.FromUnixTimeToLocal ().ToString ("dd'.'MM'.'yyyy", CultureInfo.InvariantCulture);
			} 
		}

		[ JsonProperty("category_id") ]
		public int Category_ID { get; set; }

		[ JsonProperty("category") ]
		public string Category { get; set; }

		[ JsonProperty("title") ]
		public string Title { get; set; }

		[ JsonProperty("image") ]
		public string Image { get; set; }

		[ JsonProperty("image_thumb") ]
		public string Thumbnail { get; set; }

		[ JsonProperty("image_caption") ]
		public string Image_Caption { get; set; }

		[ JsonProperty("content") ]
		public string Content { get; set; }

		/// <summary>
		/// Ignore keeps the list out of the article table; NewsLink has its own NewsId column.
		/// </summary>
		[ JsonProperty("links") ]
		[ Ignore ]
		public List<NewsLink> Links { get; set; }

		[ Ignore ]
		public bool HasLinks { 
			get { 
				// True only when the list exists, is non-empty and its first entry has a link;
				// later entries are not checked.
				return Links != null && Links.Count > 0 && !String.IsNullOrEmpty(Links[0].Link_Ref);
			} 
		}

		[ JsonProperty("author") ]
		public string Author { get; set; }
	}
}
