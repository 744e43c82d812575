/*
 * Three ordered stage values, implicitly numbered 0, 1 and 2.
 */
namespace Rebex.OutlookMessages {
	internal enum Stage
	{
		First,
		Second,
		Third
	}
}
