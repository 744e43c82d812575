/*
 * An interface with a bool-returning method and a yaocs property.
 */
namespace egurq
{
	internal interface htpfk
	{
		bool uedty();

		yaocs nkuso { get; }
	}
}
