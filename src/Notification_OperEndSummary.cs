/*
 * Parses the summary the reader sends when an operation ends: total time in microseconds, tag
 * count and round count.
 */
using System;

namespace BELMEZA
{
	/// <summary>
	/// Operation End Summary Notification
	/// Format of Operation End Summary Notification
	/// {
	///     OperEndSummary: {
	///          TotalTimeuS:XXX, 
	///          TotalTags:XXX, 
	///          TotalRounds:XXX}
	/// }
	/// </summary>
	public class Notification_OperEndSummary : NotificationMsg
	{
		/// <summary>
		/// Kept as long because a microsecond total passes the int limit of 2,147,483,647 after
		/// about 35.8 minutes.
		/// </summary>
		public long TotalTimeuS;
		public int TotalTags;
		public int TotalRounds;

		public override NOTIFICATION_TYPE getNotificationType()
		{
			return NOTIFICATION_TYPE.OPERENDSUMMARY;
		}

		public static Notification_OperEndSummary FromString(string str)
		{
			string foundNode = null;

			// Splitting on commas gives one piece per field; "TotalTimeuS:1200, TotalTags:5,
			// TotalRounds:2" becomes three pieces that are searched by name.
			string[] parsedObjs = str.Split(',');

			Notification_OperEndSummary notifcn = new Notification_OperEndSummary();

			foundNode = ASCIIUtil.GetNodeValue1(parsedObjs, "TotalTimeuS");
			// A missing or blank value leaves the field at 0, which reads the same as a real zero.
			if (!ASCIIUtil.isNullOrBlank(foundNode))
			{
				notifcn.TotalTimeuS = (long)ASCIIUtil.ParseValueTypeFromString(foundNode, "long", "");
			}

			foundNode = ASCIIUtil.GetNodeValue1(parsedObjs, "TotalTags");
			if (!ASCIIUtil.isNullOrBlank(foundNode))
			{
				notifcn.TotalTags = (int)ASCIIUtil.ParseValueTypeFromString(foundNode, "int", "");
			}

			foundNode = ASCIIUtil.GetNodeValue1(parsedObjs, "TotalRounds");
			if (!ASCIIUtil.isNullOrBlank(foundNode))
			{
				notifcn.TotalRounds = (int)ASCIIUtil.ParseValueTypeFromString(foundNode, "int", "");
			}

			return notifcn; 
		}
	}
}
