/*
 * Three sequence kinds numbered 1 to 3, so zero matches no member.
 */
namespace fenronix
{
	internal enum SequenceKind
	{
		First = 1,
		Second,
		Third
	}
}
