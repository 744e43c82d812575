/*
 * Kind of reply: None at zero, then Positive and Negative.
 */
namespace fenronix
{
	internal enum ReplyKind
	{
		None = 0,
		Positive,
		Negative
	}
}
