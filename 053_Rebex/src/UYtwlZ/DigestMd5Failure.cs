/*
 * Defines two internal failure codes, declared in the order 2 then 1.
 */
namespace UYtwlZ
{
	#region -- Enums --

	internal enum DigestMd5Failure
	{
		NoQopValueRecognized = 2,
		InsufficientEncoding = 1,
	}
	#endregion
}
