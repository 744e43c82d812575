/*
 * A byte-backed enum with a single member, idobg, valued 0.
 */
namespace egurq
{
	internal enum nrzfa : byte
	{
		idobg
	}
}
