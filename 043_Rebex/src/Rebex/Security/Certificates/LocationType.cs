/*
 * The kind of certificate location: a file path, or a store path after cert:.
 */
namespace Rebex.Security.Certificates
{
	public enum LocationType
	{
		FileSystem = 0,

		CertificateStore = 1,
	}
}
