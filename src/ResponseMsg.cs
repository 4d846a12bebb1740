/*
 * Abstract base for parsed responses; subclasses give their RESPONSE_TYPE, and getMsgType returns
 * RESPONSE_MSG for every one, separating responses from commands, metadata and notifications.
 */
namespace BELMEZA
{
	/// <summary>
	/// Base class for all Responses.
	/// </summary>
	public abstract class ResponseMsg : IMsg
	{
		/// <summary>
		/// Sub classes should implement this method to return a response type
		/// </summary>
		/// <returns>response type</returns>
		public abstract RESPONSE_TYPE getResponseType();

		/// <summary>
		/// Returns message type
		/// </summary>
		/// <returns>message type</returns>
		public MSG_TYPE getMsgType()
		{
			return MSG_TYPE.RESPONSE_MSG;
		}
	}
}
