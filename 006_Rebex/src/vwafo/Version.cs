/*
 * Declares an empty internal marker attribute, a module-level attribute holding one integer, and a
 * static method that builds a cdeqk from fixed literal values.
 */
using System;

namespace vwafo
{
	[InternalMarker]
	internal sealed class InternalMarkerAttribute : Attribute
	{
	}
	[AttributeUsage(AttributeTargets.Module, AllowMultiple = false, Inherited = false)]
	[InternalMarker]
	internal sealed class ModuleNumberAttribute : Attribute
	{
		public readonly int Value;
		public ModuleNumberAttribute(int value)
		{
			Value = value;
		}
	}

	internal static class ProductVersionInfo
	{
		public static cdeqk GetVersion()
		{
			// A new instance is created on every call, so callers never share one object.
			return new cdeqk(tggrz.FileTransfer, "FileTransfer", 9313, "7.0.9313", ".NET 7", sxazd.Release);
		}
	}
}
