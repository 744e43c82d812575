using System;

namespace Rebex
{
	// Phases of rename/get/put/search operation.
	internal enum OperationPhase
	{
		/// <summary>
		/// Start is zero, so default(OperationPhase) is Start.
		/// </summary>
		Start,
		Progress,
		Finish
	}
}
