/*
 * Declares the abstract base that every command class derives from. Each subclass supplies its
 * COMMAND_TYPE, writes itself as a command line in ToString and fills its properties from such a
 * line in FromString. getMsgType fixes the message kind as COMMAND for all of them.
 */
namespace BELMEZA
{
	/// <summary>
	/// Base class for all the commands.
	/// </summary>
	public abstract class Command : IMsg
	{
		/// <summary>
		/// Sub classes should implement this method to return command type
		/// </summary>
		/// <returns>command type</returns>
		public abstract COMMAND_TYPE getCommandType();

		/// <summary>
		/// Returns message type
		/// </summary>
		/// <returns>message type</returns>
		public MSG_TYPE getMsgType()
		{
			return MSG_TYPE.COMMAND;
		}

		/// <summary>
		/// Sub classes should implement this method to convert message into its string representation
		/// </summary>
		/// <param name="str"> string representation of message </param>
		public abstract void FromString(string str);

		/// <summary>
		/// Sub classes should implement this method to convert message object into its string representation
		/// </summary>
		/// <returns>command string representation</returns>
		public abstract override string ToString();
	}
}
