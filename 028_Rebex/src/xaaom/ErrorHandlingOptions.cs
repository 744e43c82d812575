/*
 * Combinable error-handling flags; None, zero, clears every option.
 */
using System;

namespace xaaom {
	[Flags]
	internal enum ErrorHandlingOptions:int {
		None = 0,
		RaiseExceptionAllowed = 1,
		SuccessAllowed = 2,
		WithHandleId = 4,
		WithHandleString = 8,
		ContinueAllowed = 16
	}
}
