/*
 * Parses a trigger notification into a press or release value.
 */
using System;


namespace BELMEZA
{
	/// <summary>
	/// Trigger Notification
	/// Format of Trigger Notification
	/// {
	///     TriggerEvent: {
	///          TriggerValue: XXX
	///     }
	/// }
	/// </summary>
	public class Notification_TriggerEvent : NotificationMsg
	{
		public ENUM_TRIGGER_ID TriggerValue;

		public override NOTIFICATION_TYPE getNotificationType()
		{
			return NOTIFICATION_TYPE.TRIGGEREVENT;
		}

		public static Notification_TriggerEvent FromString(string str)
		{
			string foundNode = null;
			string[] parsedObjs = str.Split(',');
			Notification_TriggerEvent notifcn = new Notification_TriggerEvent();

			foundNode = ASCIIUtil.GetNodeValue1(parsedObjs, "TriggerValue");

			// When TriggerValue is missing or blank, the field keeps its enum default; otherwise
			// getEnum maps any number other than the release code to a press.
			if (!ASCIIUtil.isNullOrBlank(foundNode))
			{
				notifcn.TriggerValue = ENUMUtil.getEnum(foundNode);
			}

			return notifcn;
		}
	}
}
