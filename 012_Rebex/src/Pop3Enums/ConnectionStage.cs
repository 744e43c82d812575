/*
 * Two small enums: a four-step connection lifecycle and three item kinds.
 */
namespace Pop3Enums
{
	internal enum ConnectionStage
	{
		Idle,
		Connecting,
		Connected,
		Closed,
	}

	internal enum ItemKind
	{
		Text,
		Binary,
		Image,
	}
}
