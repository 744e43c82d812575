/*
 * Whether a server feature is available; Unknown and NotSupported are kept apart from No.
 */
namespace FtpInternal
{
	enum FeatureSupport
	{
		No = 0,
		Yes = 1,
		Unknown = 2,
		NotSupported = 3
	}
}
