/*
 * Declares a module-level attribute that holds one integer, allowed once per module and not
 * inherited, and a factory that builds a new wenrl from fixed constant arguments on each call.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using Rebex;

namespace xaaom
{
	[AttributeUsage(AttributeTargets.Module, AllowMultiple=false, Inherited=false)]
	[SuppressMessage("", "CA1813")]
	[Marker]
	internal sealed class ModuleTagAttribute : Attribute
	{
		public readonly int Value;
		public ModuleTagAttribute(int value) { this.Value = value; }
	}

	[SuppressMessage("", "CA1708")]
	internal static class ProductInfoFactory
	{
		[System.Diagnostics.CodeAnalysis.SuppressMessage("", "CA5394")]
		public static wenrl Create()
		{
			return new wenrl((zsjzo)16384, "Terminal", 9820, "8.0.9820", ".NET 7", (nfcgd)1);
		}
	}
}
