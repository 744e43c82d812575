/*
 * Defines the kinds of IMAP server response and the stages of an IMAP session.
 */
namespace Rebex.Imap.Internal {
	internal enum ImapResponseKind {
		Untagged,
		Tagged,
		Continuation,
	};

	internal enum ImapSessionStage {
		None = 0,
		Connecting = 1,
		Connected = 2,
		Authenticated = 3,
		Selected = 4,
		Idle = 5,
		Disconnected = 6,
	};
}
