/*
 * League table row stored in SQLite, with games, goals, conceded goals and points read from JSON.
 * Win, Draw, Loose, Team, Position and the colours are in-memory values the caller fills in. The
 * computed strings format them for display and for a German spoken summary.
 */
using Newtonsoft.Json;
using CoreData.Domains.Contracts;
using Cirrious.MvvmCross.Community.Plugins.Sqlite;
using Cirrious.CrossCore.UI;

namespace Cynevio.Domains
{
	public class Table : EntityBase
	{
		[ PrimaryKey ]
		[JsonProperty("id")]
		public override int ID { get; set; }

		[JsonProperty("team")]
		public int TeamID { get; set; }

		[JsonProperty("favorite")]
		public int Favorite { get; set; }

		[JsonProperty("games")]
		public int Games { get; set; }

		[JsonProperty("goals")]
		public int Goals { get; set; }

		[JsonProperty("countergoals")]
		public int Counter_Goals { get; set; }

		[JsonProperty("points")]
		public int Points { get; set; }

		// Additional values calculated from Matches for the given table
		[ Ignore ]
		public int Win { get; set; }
	
		/// <summary>
		/// Filled by the caller like Win, since Ignore keeps it out of both storage and the
		/// JSON-backed columns.
		/// </summary>
		[ Ignore ]
		public int Draw { get; set; }

		[ Ignore ]
		public int Loose { get; set; }

		[ Ignore ]
		public Team Team { get; set; }

		[ Ignore ]
		public string Game_Scores { 
			get { 
				// Wins, draws and losses separated by slashes, so 5, 2 and 1 give "5/2/1".
				return Win + "/" + Draw + "/" + Loose;
			}
		}

		[ Ignore ]
		public string Goal_Scores { 
			get { 
				return Goals + ":" + Counter_Goals;
			}
		}

		[ Ignore ]
		public string Goal_Difference { 
			get { 
				int difference = Goals - Counter_Goals;

				// Only a positive difference gets an explicit plus sign: 30 and 22 give "+8", 22
				// and 30 give "-8", and equal goals give "0".
				if(difference > 0) {
					return "+" + difference;
				}

				return difference.ToString();
			}
		}

		[ Ignore ]
		public int Position { get; set; }

		[ Ignore ]
		public MvxColor BackgroundColor { get; set; }

		[ Ignore ]
		public MvxColor TextColor { get; set; }

		[ Ignore ]
		public string Accessability_Label_Text { 
			get { 
				// Without a Team the name part is empty, and the summary still lists position,
				// games, goals, difference and points.
				string team = (this.Team == null) ? string.Empty : this.Team.Name;

				return string.Format ("{0}, Position {1}, gespielte Spiele {2}, Tore {3}, Differenz {4}, Punkte {5}", 
					team,
					Position,
					Games,
					Goal_Scores,
					Goal_Difference,
					Points
				);
			}
		}
	}
}
