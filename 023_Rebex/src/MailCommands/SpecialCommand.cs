namespace MailCommands
{
	/// <summary>
	/// Base of special commands.
	/// </summary>
	internal abstract class SpecialCommand : Command
	{
		#region Public Properties

		/// <summary>
		/// Type of this command.
		/// </summary>
		public abstract CommandType SpecialType
		{
			get;
		}

		#endregion Public Properties

		#region Constructor

		/// <summary>
		/// Constructor
		/// </summary>
		public SpecialCommand(CommandSubGroup subGroup, CommandKind command)
			: base(subGroup, command)
		{
		}

		#endregion Constructor

		#region Overrides

		/// <summary>
		/// The command type always comes from the subclass's SpecialType, so subclasses override
		/// that instead of this method.
		/// </summary>
		public override CommandType GetCommandType()
		{
			return this.SpecialType;
		}

		#endregion Overrides
	}
}
