/*
 * Extends fbcpr with Annotate, which returns a neqeo from a buffer, a label and a typed message.
 */
namespace bovsh
{
	internal interface IMessageAnnotator : fbcpr
	{
		neqeo Annotate<T>(neqeo buffer, string annotation, T messageInstance);
	}
}
