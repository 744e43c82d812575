/*
 * Declares internal enums for command availability and tri-state answers.
 */
namespace Rebex
{
	internal enum CommandAvailabilityState
	{
		No,
		Yes,
		Unknown,
		NotSupported,
	}

	// tri-state enum
	internal enum ThreeState
	{
		No,
		Yes,
		Unknown,
	}
}
