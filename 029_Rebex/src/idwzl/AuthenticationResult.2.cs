/*
 * Lists the three outcomes an authentication step can report.
 */
namespace idwzl
{

	internal enum AuthenticationResult
	{

		Success,

		Failure,

		PartialSuccess,
	}
}
