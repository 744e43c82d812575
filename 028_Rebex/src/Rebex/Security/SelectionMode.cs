/*
 * Three selection choices with the implicit values 0, 1 and 2.
 */
namespace Rebex.Security
{
	internal enum SelectionMode
	{
		First,
		Second,
		Third
	}
}
