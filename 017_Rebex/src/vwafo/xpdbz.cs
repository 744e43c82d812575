/*
 * Declares an internal marker attribute, which tags itself and the module attribute, a
 * module-level attribute that stores one build number per module, and a factory for this product's
 * cdeqk record.
 */
using System;

namespace vwafo {
	[global::vwafo.InternalMarkerAttribute()]
	internal sealed class InternalMarkerAttribute : global::System.Attribute {
		public InternalMarkerAttribute()
			: base() {
		}
	}
	[global::System.AttributeUsage(global::System.AttributeTargets.Module, AllowMultiple = false, Inherited = false), global::vwafo.InternalMarkerAttribute()]
	internal sealed class ModuleBuildAttribute : global::System.Attribute {
		public readonly int Build;
		public ModuleBuildAttribute(int build)
			: base() {
			Build = build;
		}
	}
	internal static class ProductInfo {
		public static global::vwafo.cdeqk Create() {
			// The build number 9313 also appears as the last part of the version string
			// "7.0.9313".
			return new global::vwafo.cdeqk((global::vwafo.tggrz)8192, "Telnet", 9313, "7.0.9313", ".NET 7", (global::vwafo.sxazd)1);
		}
	}
}
