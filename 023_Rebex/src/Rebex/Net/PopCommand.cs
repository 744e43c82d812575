/*
 * Lets each concrete POP command declare its type once, through the abstract CommandType property.
 */
namespace Rebex.Net
{
	internal abstract class PopCommand : PopCommonCommand
	{
		public abstract PopCommandType CommandType { get; }

		public PopCommand(PopMessageId messageId, PopSimpleTransport transport) : base(messageId, transport)
		{
		}
		/// <summary>
		/// Answers the base class's type query by returning the subclass's CommandType value.
		/// </summary>
		public override PopCommandType GetCommandType()
		{
			return this.CommandType;
		}
	}
}
