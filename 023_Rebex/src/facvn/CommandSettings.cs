/*
 * Holds per-command options as plain mutable fields, and the constructor sets the starting values
 * that are not false.
 */
namespace facvn
{
	/// <summary>
	/// Command control settings.
	/// </summary>
	internal class CommandSettings
	{
		/// <summary>
		/// Fields the constructor does not touch keep the C# default, so DiscardStaleResponse,
		/// MandatoryCommand and InternalFlag start out false.
		/// </summary>
		private bool discardStaleResponse;
		private bool changeState;
		private bool stashHandshakeData;
		private bool mandatoryCommand;
		private ogpdy expectedOutcome;
		private ogpdy alternateOutcome;
		private bool internalFlag;

		#region Public interface

		public bool DiscardStaleResponse
		{
			get { return discardStaleResponse; }
			set { discardStaleResponse = value; }
		}
		public bool ChangeState
		{
			get { return changeState; }
			set { changeState = value; }
		}
		public bool StashHandshakeData
		{
			get { return stashHandshakeData; }
			set { stashHandshakeData = value; }
		}
		public bool MandatoryCommand
		{
			get { return mandatoryCommand; }
			set { mandatoryCommand = value; }
		}
		public ogpdy ExpectedOutcome
		{
			get { return expectedOutcome; }
			set { expectedOutcome = value; }
		}
		public ogpdy AlternateOutcome
		{
			get { return alternateOutcome; }
			set { alternateOutcome = value; }
		}
		/// <summary>
		/// Declared internal while the other properties are public; because the class itself is
		/// internal, all of them are reachable only within the assembly.
		/// </summary>
		internal bool InternalFlag
		{
			get { return internalFlag; }
			set { internalFlag = value; }
		}
		/// <summary>
		/// This is the default constructor that also sets up defaults values.
		/// </summary>
		internal CommandSettings()
		{
			// A new instance has ChangeState and StashHandshakeData set to true, and a caller must
			// clear them after construction to turn them off.
			ChangeState   = true;
			StashHandshakeData = true;
			ExpectedOutcome = ogpdy.hcxxp;
			AlternateOutcome = ogpdy.zmvrl;
		}

		#endregion
	}
}
