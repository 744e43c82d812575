/*
 * General name choices numbered by their context tags, so unlisted tags such as 3 and 5 have no
 * member.
 */
namespace Rebex.Security.Cryptography.Pkcs
{
	internal enum GeneralNameKind
	{
		OtherName       = 0,
		Rfc822          = 1,
		Dns             = 2,
		DirectoryName   = 4,
		Uri             = 6,
		IPAddress       = 7,
	}
}
