/*
 * A marker style with no data; WriteText adds underline decoration while it is on the stack.
 */
namespace MarkMan
{
	internal sealed class UnderlineStyle : scucg
	{
		public UnderlineStyle()
		{
		}
	}
}
