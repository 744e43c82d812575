/*
 * Validation outcome, with Unknown as the zero default.
 */
using xaaom;

namespace xaaom
{
	internal enum ValidationResult : int
	{
		Unknown = 0,
		Accepted = 1,
		Rejected = 2,
	}
}
