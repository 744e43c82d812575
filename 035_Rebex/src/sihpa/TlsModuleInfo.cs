/*
 * Builds a vburd describing the Tls module from fixed constants.
 */
namespace sihpa
{
	internal static class TlsModuleInfo
	{
		public static vburd CreateModuleInfo()
		{
			return new vburd((kqape)33554432,"Tls",8943,"7.0.8943",".NET 8.0",(mosqm)1);
		}
	} 
}
