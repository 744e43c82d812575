/*
 * Builds product details on each call: a Telnet label, build number 8943, version string
 * "7.0.8943" and a ".NET Framework 4.6-4.8" target text.
 */
using System.Diagnostics.CodeAnalysis;

namespace ypdmu
{
	[SuppressMessage("ReSharper", "CheckNamespace")]
	[SuppressMessage("ReSharper", "InconsistentNaming")]
	[SuppressMessage("ReSharper", "SuggestVarOrType_BuiltInTypes")]
	[SuppressMessage("ReSharper", "UnusedMember.Global")]
	[SuppressMessage("ReSharper", "SwitchStatementHandlesSomeKnownEnumValuesWithDefault")]
	[SuppressMessage("Style", "IDE1006:Naming Styles", Justification = "Generated.")]
	[SuppressMessage("ReSharper", "UnusedType.Global")]
	internal static class ProductInfo
	{
		/// <summary>
		/// Returns a new hdsso each time, passing 8192 cast to gllso and a default hprir.
		/// </summary>
		public static hdsso Create()
			=> new hdsso((gllso) 8192, "Telnet", 8943, "7.0.8943", ".NET Framework 4.6-4.8", default(hprir));
	}
}
