/*
 * Builds a new NetKernelModule describing the SMTP module, its version and target platform.
 */
using Rebex.Net;

namespace avzmu {
	internal static class SmtpModuleInfo {
		public static NetKernelModule GetModule() {
			return new NetKernelModule(NetKernelModuleId.Smtp, "Smtp", 9820, "8.0.9820", ".NET Framework 4.6-4.8", NetKernelPlatform.NetFramework);
		}
	}
}
