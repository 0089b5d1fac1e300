/*
 * Match entity stored in SQLite under the server id and filled from JSON, with display text
 * computed from its fields. Properties marked Ignore are not stored as columns, and the caller
 * must set Home and Guest for team names to appear. Scheduled_At is a Unix timestamp, and every
 * date and time string converts it to local time with FromUnixTimeToLocal and builds German text
 * from it. Accessability_Label_Text joins the other computed strings into one spoken summary.
 */
using System;
using Newtonsoft.Json;
using CoreData.Domains.Contracts;
using Cirrious.MvvmCross.Community.Plugins.Sqlite;
using Cynevio.Utils;
using System.Globalization;

namespace Cynevio.Domains
{
	public class Event : EntityBase
	{
		[ JsonProperty ("id") ]
		[ PrimaryKey ]
		public override int ID { get; set; }

		[ JsonProperty("league") ]
		public string League { get; set; }

		[ JsonProperty("round_name") ]
		public string Round_Name { get; set; }

		[ JsonProperty("status") ]
		public int Status { get; set; }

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

		/// <summary>
		/// Status is stored as a plain int, so the code compares it against these values cast to
		/// int.
		/// </summary>
		public enum EventStatus {
			Scheduled   = 0, // Not Played
			In_Progress = 1, // In Progress
			Finished    = 2  // Game ended
		}

		// To prevent unnecessary loading of teams we save them in our event when they are known
		[ Ignore ]
		public Team Home { get; set; }

		[ Ignore ]
		public Team Guest { get; set; }

		[ Ignore ]
		public string Score_FirstHalf { 
			get { 
				// Only Scheduled hides the numbers. In_Progress, Finished and any status outside
				// the enum show the stored goals, so 1 and 0 give "(1 : 0)".
				if(Status == (int)EventStatus.Scheduled) {
					return "(- : -)";
				}

				return string.Format("({0} : {1})", Goals_Home_FirstHalf, Goals_Guest_FirstHalf);
			} 
		}

		[ Ignore ]
		public string Score_SecondHalf { 
			get { 				
				// Scheduled shows a placeholder; otherwise second-half goals of 2 and 1 give "2 -
				// 1".
				if(Status == (int)EventStatus.Scheduled) {
					return "/ - /";
				}

				return string.Format("{0} - {1}", Goals_Home_SecondHalf, Goals_Guest_SecondHalf);
			} 
		}

		[ Ignore ]
		public string Scheduled_At_Formatted { 
			get { 
				// The weekday name always comes from German culture, while the date uses fixed
				// dd.MM.yyyy digits, giving "weekday, dd.MM.yyyy"; the timestamp is converted
				// twice.
				return Scheduled_At.FromUnixTimeToLocal().ToString ("dddd", new CultureInfo ("de-DE")) 
				+ ", " + Scheduled_At.FromUnixTimeToLocal ().ToString ("dd'.'MM'.'yyyy", CultureInfo.InvariantCulture);
			} 
		}

		[ Ignore ]
		public string Long_Scheduled_At_Formatted { 
			get { 
				// Appends the 24-hour time with the " Uhr" suffix to the weekday-and-date text.
				return string.Format ("{0} {1}", Scheduled_At_Formatted, Short_Kickoff_Time_Formatted);
			} 
		}

		[ Ignore ]
		public string Kickoff_Time_Formatted { 
			get { 
				// 24-hour local kickoff time with a German prefix and suffix;
				// Short_Kickoff_Time_Formatted below is the same text without the prefix.
				return "Anpfiff: " + Scheduled_At.FromUnixTimeToLocal ().ToString ("HH':'mm", CultureInfo.InvariantCulture) + " Uhr";
			} 
		}

		[ Ignore ]
		public string Short_Kickoff_Time_Formatted {
			get { 
				return Scheduled_At.FromUnixTimeToLocal ().ToString ("HH':'mm", CultureInfo.InvariantCulture) + " Uhr";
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

		[ Ignore ]
		public string Accessability_Label_Text { 
			get { 
				// Missing teams give empty names instead of throwing, so the summary still builds
				// with blanks around " gegen ".
				string home = (this.Home == null) ? string.Empty : this.Home.Name;
				string guest = (this.Guest == null) ? string.Empty : this.Guest.Name;

				string eventStatus = string.Empty;
				// A status outside the three enum values falls to default and leaves the status
				// phrase empty.
				switch (Status) 
				{
				case ((int)EventStatus.Scheduled):
					eventStatus = "noch nicht gespielt";
					break;
					
				case ((int)EventStatus.In_Progress):
					// Both the live text and the final text use the second-half goal fields as the
					// current score.
					eventStatus = string.Format("wird gerade ausgetragen, es steht {0} zu {1}", Goals_Home_SecondHalf, Goals_Guest_SecondHalf);
					break;

				case ((int)EventStatus.Finished):
					eventStatus = string.Format ("endspielstand, {0} zu {1}", Goals_Home_SecondHalf, Goals_Guest_SecondHalf);
					break;

				default:
					break;
				}

				// Comma-joined in this order: weekday and date, kickoff time, league with round,
				// the two team names and the status phrase.
				return string.Format ("{0}, {1}, {2}, {3} gegen {4}, {5}", 
					Info_Ticker, 
					Kickoff_Time_Formatted,
					League_Text,
					home, 
					guest,
					eventStatus
				);
			}
		}
	}
}
