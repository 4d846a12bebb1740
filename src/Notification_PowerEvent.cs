/*
 * Parses a power notification into its cause text and its voltage, current and power readings,
 * read from the comma-separated fields.
 */
using System;


namespace BELMEZA
{
	/// <summary>
	/// Power Event Notification
	/// Format of Power Event Notification
	/// {
	///     PowerEvent: {
	///          Cause: XXX, 
	///          Voltage: XXX, 
	///          Current: XXX, 
	///          Power: XXX} 
	/// }	
	/// </summary>
	public class Notification_PowerEvent : NotificationMsg
	{
		public string Cause;
		public double Voltage;
		public double Current;
		public double Power;

		public override NOTIFICATION_TYPE getNotificationType()
		{
			return NOTIFICATION_TYPE.POWEREVENT;
		}

		public static Notification_PowerEvent FromString(string str)
		{
			string foundNode = null;
			string[] parsedObjs = str.Split(',');
			Notification_PowerEvent notifcn = new Notification_PowerEvent();

			foundNode = ASCIIUtil.GetNodeValue1(parsedObjs, "Cause");
			if (!ASCIIUtil.isNullOrBlank(foundNode))
			{
				notifcn.Cause = foundNode;
			}

			foundNode = ASCIIUtil.GetNodeValue1(parsedObjs, "Voltage");
			if (!ASCIIUtil.isNullOrBlank(foundNode))
			{
				notifcn.Voltage = (double)ASCIIUtil.ParseValueTypeFromString(foundNode, "double", "");
			}

			foundNode = ASCIIUtil.GetNodeValue1(parsedObjs, "Current");
			if (!ASCIIUtil.isNullOrBlank(foundNode))
			{
				notifcn.Current = (double)ASCIIUtil.ParseValueTypeFromString(foundNode, "double", "");
			}

			foundNode = ASCIIUtil.GetNodeValue1(parsedObjs, "Power");
			if (!ASCIIUtil.isNullOrBlank(foundNode))
			{
				notifcn.Power = (double)ASCIIUtil.ParseValueTypeFromString(foundNode, "double", "");
			}

			return notifcn; 
		}
	}
}
