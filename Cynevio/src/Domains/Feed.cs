/*
 * Single ticker entry (minute, player, comment, type code) stored in SQLite and read from JSON,
 * linked to its parent Ticker through TickerId. The raw integer type is the stored column and is
 * mapped to FeedType when read. The caller sets Feed_Text only in memory, and it is combined with
 * Comment for display and for the spoken label.
 */
using System;
using Newtonsoft.Json;
using CoreData.Domains.Contracts;
using Cirrious.MvvmCross.Community.Plugins.Sqlite;

namespace Cynevio.Domains
{
	public class Feed : EntityBase
	{
		[ JsonProperty ("id") ]
		[ PrimaryKey ]
		public override int ID { get; set; }

		[ JsonProperty ("minute") ]
		public string Minute { get; set; }

		[ Ignore ]
		public string Minute_Formated { 
			get { 
				// Appends a period to the minute text, so "45" becomes "45." and a null minute
				// gives just ".".
				return Minute + ".";
			} 
		}

		[ JsonProperty ("player") ]
		public string Player { get; set; }

		[ JsonProperty ("playertype") ]
		public string Player_Type { get; set; }

		[ JsonProperty ("comment") ]
		public string Comment { get; set; }

		[ Ignore ]
		public bool HasComment { 
			get { 
				return !String.IsNullOrEmpty(Comment);
			} 
		}

		[ JsonProperty("type") ]
		public int Feed_Type_asInt { get; set; }

		/// <summary>
		/// Values are the server's type codes and are not consecutive; 0 and any undefined code
		/// both read as Unknown.
		/// </summary>
		public enum FeedType {
			Unknown              = 0,
			Default              = 100,
			Goal                 = 10,
			Headed_Goal          = 11,
			PenaltyKick_Goal     = 12,
			OwnGoal              = 30,
			Goal_Assist          = 31,
			PenaltyKick_Missed   = 32,
			Corner_Kick          = 33,
			Yellow_Card          = 70,
			Yellow_Red_Card      = 71,
			Red_Card             = 72,
			Substitution_Out     = 80,
			Substitution_In      = 81,
			Team_Captain         = 200
		}

		[ Ignore ]
		public FeedType Feed_Type { 
			get { 
				// Enum.IsDefined guards the cast, so code 11 gives Headed_Goal while 99 gives
				// Unknown.
				if(Enum.IsDefined(typeof(FeedType), Feed_Type_asInt)) {
					return (FeedType)Feed_Type_asInt;
				}

				return FeedType.Unknown;
			} 
		}

		[ Ignore ]
		public String Feed_Text { get; set; }

		[ Ignore ]
		public string Feed_Content { 
			get { 
				string feedContent = string.Empty;

				// Feed_Text comes first, then Comment, with a newline between them only when both
				// are non-empty; with neither set the result is an empty string.
				if (this.HasFeed_Text) {
					feedContent += this.Feed_Text;
				} 

				if (this.HasComment) {
					if (feedContent != string.Empty) {	
						feedContent += "\n";
					}

					feedContent += this.Comment;
				}

				return feedContent;
			} 
		}

		[ Ignore ]
		public bool HasFeed_Text { 
			get { 
				return !String.IsNullOrEmpty(this.Feed_Text);
			} 
		}

		// Parent
		[ Ignore ]
		public Ticker Ticker { get; set; }

		/// <summary>
		/// Stored foreign key to the parent Ticker; the Ticker property itself is not persisted.
		/// </summary>
		public int TickerId { get; set; }

		[ Ignore ]
		public string Accessability_Label_Text { 
			get { 
				return string.Format ("{0}. minute, {1}", Minute, Feed_Content);
			} 
		}
	}
}
