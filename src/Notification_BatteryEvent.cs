/*
 * Parses a battery notification into its cause text, charge level and charging state, read from
 * the comma-separated fields.
 */
using System;


namespace BELMEZA
{
	/// <summary>
	/// Battery Event Notification
	/// Format of Battery Event Notification
	/// {
	///     BatteryEvent: {
	///          Cause: XXX, 
	///          Level: XXX, 
	///          Charging: true | false} 
	/// }	
	/// </summary>
	public class Notification_BatteryEvent : NotificationMsg
	{
		public string Cause;
		public int Level;
		public bool Charging;

		public override NOTIFICATION_TYPE getNotificationType()
		{
			return NOTIFICATION_TYPE.BATTERYEVENT;
		}

		public static Notification_BatteryEvent FromString(string str)
		{
			string foundNode = null;
			string[] parsedObjs = str.Split(',');
			Notification_BatteryEvent notifcn = new Notification_BatteryEvent();

			foundNode = ASCIIUtil.GetNodeValue1(parsedObjs, "Cause");
			if (!ASCIIUtil.isNullOrBlank(foundNode))
			{
				// Cause stays null when the field is absent or blank.
				notifcn.Cause = foundNode;
			}

			foundNode = ASCIIUtil.GetNodeValue1(parsedObjs, "Level");
			if (!ASCIIUtil.isNullOrBlank(foundNode))
			{
				// An absent Level leaves 0, so a missing reading looks like an empty battery.
				notifcn.Level = (int)ASCIIUtil.ParseValueTypeFromString(foundNode,"int", "");
			}

			// Unlike Cause and Level, Charging is decided by whether its name is present rather
			// than by a blank check, and is set to false when absent.
			if (ASCIIUtil.IsNodePresent(parsedObjs, "Charging")) 
			{
				foundNode = ASCIIUtil.GetNodeValue1(parsedObjs, "Charging");
				notifcn.Charging = (bool)ASCIIUtil.ParseValueTypeFromString(foundNode, "bool", "");
			}
			else 
			{
				notifcn.Charging = false;
			}


			return notifcn; 
		}
	}
}
