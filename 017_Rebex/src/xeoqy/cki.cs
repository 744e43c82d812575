/*
 * Defines a marker attribute, a module attribute holding one integer, and a factory that returns
 * fixed Telnet version values.
 */
using System;

namespace xeoqy
{
	[MarkerAttribute]
	internal sealed class MarkerAttribute : Attribute
	{
		public MarkerAttribute()
		{
		}
	}
}

namespace xeoqy
{
	[AttributeUsage(AttributeTargets.Module, AllowMultiple = false, Inherited = false)]
	[MarkerAttribute]
	internal sealed class ModuleIdAttribute : Attribute
	{
		public readonly int Value;
		public ModuleIdAttribute(int value)
		{
			Value = value;
		}
	}
}

#nullable disable
namespace xeoqy
{
	internal static class ProductVersionInfo
	{
		/// <summary>
		/// Each call returns a new triwe built from the same constant values.
		/// </summary>
		public static triwe Create()
		{
			return new triwe((jqoci)8192, "Telnet", 9209, "7.0.9209", ".NET 7",
				(bavql)1);
		}
	}
}
