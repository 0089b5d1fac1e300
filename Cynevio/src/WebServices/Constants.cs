namespace Cynevio.WebServices
{
	public static class Constants
	{
		public static class Google
		{
			/// <summary>
			/// Project number of the club's Google Cloud Messaging sender.
			/// </summary>
			public const string Sender_Id = "000000000000";
		}
	}
}
