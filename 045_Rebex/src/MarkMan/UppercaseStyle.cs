/*
 * A marker style with no data; WriteText uppercases text while it is on the stack.
 */
namespace MarkMan
{
	internal sealed class UppercaseStyle : scucg
	{
		public UppercaseStyle()
		{
		}
	}
}
