/*
 * Enumeration of three phases an operation can be in: before, after, or failed.
 */
namespace draralor
{
	internal enum OperationPhase
	{
		Before,
		After,
		Failed
	}
}
