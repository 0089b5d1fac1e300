/*
 * Match ticker entity stored in SQLite and read from JSON, with the same score, team and schedule
 * fields as Event plus an incomplete flag, a stadium, a time and a list of Feed entries. Home,
 * Guest and Feeds are not persisted and must be attached by the caller; each feed points back
 * through Feed.TickerId. Unlike in Event, the score strings do not depend on a status and always
 * show the stored numbers.
 */
using Newtonsoft.Json;
using CoreData.Domains.Contracts;
using System.Collections.Generic;
using Cirrious.MvvmCross.Community.Plugins.Sqlite;
using Cynevio.Utils;
using System.Globalization;

namespace Cynevio.Domains
{
	public class Ticker : EntityBase
	{
		[ JsonProperty ("id") ]
		[ PrimaryKey ]
		public override int ID { get; set; }

		[ JsonProperty("is_incomplete") ]
		public int Is_Incomplete_AsInt { get; set; }

		[ Ignore ]
		public bool Is_Incomplete {
			get {
				// Only the value 1 counts as incomplete; 0 or any other number reads as false.
				return (Is_Incomplete_AsInt == 1);
			}
		}

		[ JsonProperty("league") ]
		public string League { get; set; }

		[ JsonProperty("round_name") ]
		public string Round_Name { get; set; }

		[ JsonProperty("scheduled_at") ]
		public long Scheduled_At { get; set; }

		[ JsonProperty("goals_home_1") ]
		public int Goals_Home_FirstHalf { get; set; }

		[ JsonProperty("goals_guest_1") ]
		public int Goals_Guest_FirstHalf { get; set; }

		[ JsonProperty("goals_home_2") ]
		public int Goals_Home_SecondHalf { get; set; }

		[ JsonProperty("goals_guest_2") ]
		public int Goals_Guest_SecondHalf { get; set; }

		[ JsonProperty("home_id") ]
		public int Home_ID { get; set; }

		[ JsonProperty("guest_id") ]
		public int Guest_ID { get; set; }

		// To prevent unnecessary loading of teams we save them in our event when they are known
		[ Ignore ]
		public Team Home { get; set; }

		[ Ignore ]
		public Team Guest { get; set; }

		/// <summary>
		/// Stadium and Time have no explicit JSON attribute but are stored as columns.
		/// </summary>
		public string Stadium { get; set; }

		public string Time { get; set; }

		/// <summary>
		/// In-memory list of this ticker's entries, kept out of the table; the rows are linked back
		/// by their TickerId.
		/// </summary>
		[Ignore]
		public List<Feed> Feeds { get; set; }

		[ Ignore ]
		public string Score_FirstHalf { 
			get { 
				// Uses a dash inside the parentheses, so 1 and 0 give "(1 - 0)", where Event uses
				// a colon.
				return string.Format("({0} - {1})", Goals_Home_FirstHalf, Goals_Guest_FirstHalf);
			} 
		}

		[ Ignore ]
		public string Score_SecondHalf { 
			get { 				
				return string.Format("{0} - {1}", Goals_Home_SecondHalf, Goals_Guest_SecondHalf);
			} 
		}

		[ Ignore ]
		public string Scheduled_At_Formatted { 
			get { 
				// German weekday name followed by the local dd.MM.yyyy date, built the same way as
				// in Event.
				return Scheduled_At.FromUnixTimeToLocal().ToString ("dddd", new CultureInfo ("de-DE")) 
					+ ", " + Scheduled_At.FromUnixTimeToLocal ().ToString ("dd'.'MM'.'yyyy", CultureInfo.InvariantCulture);
			} 
		}

		[ Ignore ]
		public string Info_Ticker { 
			get {
				return string.Format("{0}", Scheduled_At_Formatted);
			} 
		}

		[ Ignore ]
		public string League_Text { 
			get { 
				return string.Format("{0}, {1}", League, Round_Name);
			} 
		}
	}
}
