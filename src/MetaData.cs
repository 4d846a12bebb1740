/*
 * Abstract base for parsed response metadata; subclasses report a RESPONSE_TYPE, which
 * ResponseFactory switches on to pick the response class, and getMsgType always answers METADATA.
 */
namespace BELMEZA
{
	/// <summary>
	/// Base class for all Response MetaData.
	/// </summary>
	public abstract class MetaData : IMsg
	{
		/// <summary>
		/// Sub classes should implement this method to return metadata type.
		/// </summary>
		/// <returns>metadata type</returns>
		public abstract RESPONSE_TYPE getResponseType();

		/// <summary>
		/// Returns the message type.
		/// </summary>
		/// <returns>message type</returns>
		public MSG_TYPE getMsgType()
		{
			return MSG_TYPE.METADATA;
		}
	}
}
