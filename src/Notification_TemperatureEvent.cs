/*
 * Parses a temperature notification into its cause and two readings in °C, one labelled STM32 and
 * one labelled Radio PA.
 */
using System;

namespace BELMEZA
{
	/// <summary>
	/// Temperature Event Notification
	/// Format of Temperature Event Notification
	/// {
	///     TemperatureEvent: {
	///          Cause: STM32Temp | RadioPATemp, 
	///          STM32 Temp: XXX,
	///          Radio PA Temp: XXX}
	/// }
	/// 
	/// STM32 Temp: STM32 temp in °C
	/// Radio PA Temp: Radio PA temp in °C
	/// </summary>
	public class Notification_TemperatureEvent : NotificationMsg
	{
		public string Cause;
		public int STM32Temp;
		public int PATemp;

		public override NOTIFICATION_TYPE getNotificationType()
		{
			return NOTIFICATION_TYPE.TEMPERATUREEVENT;
		}

		public static Notification_TemperatureEvent FromString(string str)
		{
			string foundNode = null;
			string[] parsedObjs = str.Split(',');
			Notification_TemperatureEvent notifcn = new Notification_TemperatureEvent();

			foundNode = ASCIIUtil.GetNodeValue1(parsedObjs, "Cause");
			if (!ASCIIUtil.isNullOrBlank(foundNode))
			{
				notifcn.Cause = foundNode;
			}

			// The field names contain spaces and differ from the member names; since the text is
			// split only on commas, "STM32 Temp: 41" stays one piece.
			foundNode = ASCIIUtil.GetNodeValue1(parsedObjs, "STM32 Temp");
			if (!ASCIIUtil.isNullOrBlank(foundNode))
			{
				notifcn.STM32Temp = (int)ASCIIUtil.ParseValueTypeFromString(foundNode,"int", "");
			}

			foundNode = ASCIIUtil.GetNodeValue1(parsedObjs, "Radio PA Temp");
			if (!ASCIIUtil.isNullOrBlank(foundNode))
			{
				// The "Radio PA Temp" value goes into PATemp; an absent or blank reading leaves 0,
				// which cannot be told apart from a true 0 °C.
				notifcn.PATemp = (int)ASCIIUtil.ParseValueTypeFromString(foundNode,"int", "");
			}

			return notifcn; 
		}
	}
}
