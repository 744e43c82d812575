/*
 * Three operation states; Initial is 0, so it is the default value.
 */
namespace Rebex.Zip
{
	internal enum OperationState
	{
		Initial,
		None,
		Perform
	}
}
