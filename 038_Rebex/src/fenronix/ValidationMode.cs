/*
 * Validation levels: Off (zero, the default), Normal and Strict.
 */
namespace fenronix
{
	internal enum ValidationMode
	{
		Off,
		Normal,
		Strict
	}
}
