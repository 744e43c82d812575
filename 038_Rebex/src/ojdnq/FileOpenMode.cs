/*
 * Values 1 to 5 equal those of the same-named System.IO.FileMode members; Append has no member.
 */
namespace ojdnq;

internal enum FileOpenMode
{
	CreateNew = 1,
	Create,
	Open,
	OpenOrCreate,
	Truncate
}
