/*
 * Validation outcome; Unknown is zero, so unset results read as Unknown.
 */
namespace ccwsx
{
	internal enum ValidationResult : int { Unknown = 0, Accepted = 1, Rejected = 2 }
}
