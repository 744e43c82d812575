/*
 * A style maps a character cell to a restyled copy of it.
 */
namespace Rebex.MarkMan.Styles
{
	public interface IStyle
	{
		CharInfo Apply(CharInfo ci);
	}
}
