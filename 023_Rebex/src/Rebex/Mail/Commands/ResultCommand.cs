/*
 * Lets a command report its outcome through one abstract Result property, which GetResult returns
 * unchanged.
 */
namespace Rebex.Mail.Commands
{
    internal abstract class ResultCommand : CommandBase
    {
        public ResultCommand(CommandDefinition command, CommandTimeout timeout)
            : base(command, timeout)
        {
        }

		/// <summary>
		/// Each subclass supplies this value, and GetResult reads it again on every call.
		/// </summary>
		public abstract CommandResult Result { get; }

		public override CommandResult GetResult()
		{
			return this.Result;
		}
    }
}
