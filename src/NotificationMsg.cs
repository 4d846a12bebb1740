/*
 * Abstract base for device notifications; subclasses return their NOTIFICATION_TYPE and share the
 * fixed message kind NOTIFICATION_MSG.
 */
namespace BELMEZA
{
	/// <summary>
	/// Base class for all notifications.
	/// </summary>
	public abstract class NotificationMsg : IMsg
	{
		public abstract NOTIFICATION_TYPE getNotificationType();

		/// <summary>
		/// Returns message type
		/// </summary>
		/// <returns>message type</returns>
		public MSG_TYPE getMsgType()
		{
			return MSG_TYPE.NOTIFICATION_MSG;
		}
	}
}
