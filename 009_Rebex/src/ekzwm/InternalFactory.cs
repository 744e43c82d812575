using Rebex;
using Rebex.Net;

namespace ekzwm {
	/// <summary>
	/// Factory for instances of internal classes.
	/// </summary>
	static class InternalFactory {
		/// <summary>
		/// Gets information about the current build and license used.
		/// </summary>
		public static svphm GetBuildInfo() {
			// The target platform string reads Compact Framework 3.5 even though this library is
			// built on .NET Framework 4.5, so it should not be read as the running platform.
			return new svphm(uadvy.didyt, "WebSocket", 9272, "R5.18", ".NET Compact Framework 3.5", ildqx.yyxux.wlupb);
		}
	}
}
