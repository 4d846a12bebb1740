/*
 * Maps a notification name from the reader to the parser of the matching notification class and
 * returns the parsed object. Names are matched exactly in their mixed-case form, such as
 * "BatteryEvent", unlike the lowercase command names. Any other name, including one in a different
 * case, yields null.
 */
namespace BELMEZA
{
	/// <summary>
	/// NotificationFactory gets corresponding notification objects.
	/// </summary>
	internal class NotificationFactory
	{
		public static NotificationMsg getNotificationInstance(string notificationName, string MsgStr)
		{
			NotificationMsg notificationMsg = null;
			// A null notificationName matches no case, so the method returns null rather than
			// throwing.
			switch(notificationName)
			{
				case "StartOperation":  
					notificationMsg = Notification_StartOperation.FromString(MsgStr); 
					break;
				case "StopOperation": 
					notificationMsg = Notification_StopOperation.FromString(MsgStr); 
					break;
				case "OperEndSummary": 
					notificationMsg = Notification_OperEndSummary.FromString(MsgStr); 
					break;
				case "TriggerEvent": 
					notificationMsg = Notification_TriggerEvent.FromString(MsgStr); 
					break;
				case "BatteryEvent": 
					notificationMsg = Notification_BatteryEvent.FromString(MsgStr); 
					break;
				case "TemperatureEvent": 
					notificationMsg = Notification_TemperatureEvent.FromString(MsgStr); 
					break;
				case "PowerEvent": 
					notificationMsg = Notification_PowerEvent.FromString(MsgStr); 
					break;
				case "BatchModeEvent": 
					notificationMsg = Notification_BatchModeEvent.FromString(MsgStr); 
					break;
			}
			return notificationMsg;
		}
	}
}
