/*
 * Represents the notification that the reader started an operation; it carries no fields, so
 * FromString returns a new instance whatever the text holds.
 */
namespace BELMEZA
{
	/// <summary>
	/// Start Operation Notification
	/// Format of Start Operation Notification
	/// {
	///     StartOperation:
	/// }
	/// </summary>
	public class Notification_StartOperation : NotificationMsg
	{
		public override NOTIFICATION_TYPE getNotificationType() { return NOTIFICATION_TYPE.STARTOPERATION; }

		public static Notification_StartOperation FromString(string str)
		{
			str.Split(',');
			Notification_StartOperation notifcn = new Notification_StartOperation();

			return notifcn; 
		}
	}
}
