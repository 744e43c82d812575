/*
 * Outcome of an operation; Pending is zero, the value of an unset field.
 */
namespace njybm {
	internal enum OperationStatus : int {
		Pending = 0,
		Succeeded = 1,
		Failed = 2
	}
}
