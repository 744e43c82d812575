/*
 * Returns fixed version details for the component in an mddhr object.
 */
namespace sprjw {
	internal static class ComponentVersion {
		public static mddhr GetVersionInfo() {
			return new mddhr(usyza.vtdsq, "Common", 8755,
							 "7.0.8755", ".NET Framework 3.5 SP1",
							 qiwfi.vhmor);
		}
	}
}
