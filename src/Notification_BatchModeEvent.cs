/*
 * Parses a batch mode notification into its cause text and the batch mode, read from the
 * comma-separated fields; the mode is given by its Description text.
 */
using System;


namespace BELMEZA
{
	/// <summary>
	/// Batch Mode Event Notification
	/// Format of Batch Mode Event Notification
	/// {
	///     BatchModeEvent: {
	///          Cause: XXX, 
	///          BatchMode: disable | auto | enable} 
	/// }	
	/// </summary>
	public class Notification_BatchModeEvent : NotificationMsg
	{
		public string Cause;
		public ENUM_BATCH_MODE BatchMode;

		public override NOTIFICATION_TYPE getNotificationType()
		{
			return NOTIFICATION_TYPE.BATCHMODEEVENT;
		}

		public static Notification_BatchModeEvent FromString(string str)
		{
			string foundNode = null;
			string[] parsedObjs = str.Split(',');
			Notification_BatchModeEvent notifcn = new Notification_BatchModeEvent();

			foundNode = ASCIIUtil.GetNodeValue1(parsedObjs, "Cause");
			if (!ASCIIUtil.isNullOrBlank(foundNode))
			{
				notifcn.Cause = foundNode;
			}

			foundNode = ASCIIUtil.GetNodeValue1(parsedObjs, "BatchMode");
			if (!ASCIIUtil.isNullOrBlank(foundNode))
			{
				notifcn.BatchMode = ENUMUtil.GetEnumFromString<ENUM_BATCH_MODE>(foundNode);
			}

			return notifcn; 
		}
	}
}
