/*
 * Represents the notification that an operation stopped; with no fields to fill, FromString always
 * returns a fresh, empty instance.
 */
namespace BELMEZA
{
	/// <summary>
	/// Stop Operation Notification
	/// Format of Stop Operation Notification
	/// {
	///     StopOperation:
	/// }
	/// </summary>
	public class Notification_StopOperation : NotificationMsg
	{
		public override NOTIFICATION_TYPE getNotificationType() { return NOTIFICATION_TYPE.STOPOPERATION; }

		public static Notification_StopOperation FromString(string str)
		{
			str.Split(',');
			Notification_StopOperation notifcn = new Notification_StopOperation();

			return notifcn; 
		}
	}
}
