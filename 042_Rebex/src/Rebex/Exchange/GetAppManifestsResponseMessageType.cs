/*
 * Response carrying manifests as a jagged array, one byte array per manifest.
 */
namespace Rebex.Exchange
{
	internal class GetAppManifestsResponseMessageType:ResponseMessageType
	{
		public byte[][] Manifests;
	}
}
