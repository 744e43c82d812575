/*
 * Holds one FtpCommand together with its command state, its FtpFeatureSupport value and three
 * boolean flags, all set once by the constructor and then only read.
 */
#pragma warning disable 1591

namespace Rebex.Net
{
	namespace Server
	{
		internal class FtpCommandEventArgs
		{
			FtpCommand _command;
			FtpCommandState _commandState;
			FtpFeatureSupport _ftpFeatureSupport;
			bool _authRequired;
			bool _sequenceRequired;
			bool _optional;

			/// <summary>
			/// Passes each argument unchanged to the private setter of its property; no argument is
			/// checked or rejected here.
			/// </summary>
			public FtpCommandEventArgs(FtpCommand command, FtpCommandState commandState,
				FtpFeatureSupport ftpFeatureSupport,
				bool authRequired, bool sequenceRequired, bool optional)
			{
				Command = command;
				CommandState = commandState;
				FtpFeatureSupport = ftpFeatureSupport;
				AuthRequired = authRequired;
				SequenceRequired = sequenceRequired;
				Optional = optional;
			}

			/// <summary>
			/// Because the setters are private, code outside the class can read these values but
			/// never replace them after construction.
			/// </summary>
			public FtpCommand Command
			{
				get { return _command; }
				private set { _command = value; }
			}

			public FtpCommandState CommandState
			{
				get { return _commandState; }
				private set { _commandState = value; }
			}

			public FtpFeatureSupport FtpFeatureSupport
			{
				get { return _ftpFeatureSupport; }
				private set { _ftpFeatureSupport = value; }
			}

			/// <summary>
			/// This flag and the two below it are independent; nothing in this class links them or
			/// gives them meaning.
			/// </summary>
			public bool AuthRequired
			{
				get { return _authRequired; }
				private set { _authRequired = value; }
			}

			public bool SequenceRequired
			{
				get { return _sequenceRequired; }
				private set { _sequenceRequired = value; }
			}

			public bool Optional
			{
				get { return _optional; }
				private set { _optional = value; }
			}
		}
	}
}
