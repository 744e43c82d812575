/*
 * Declares two attribute types and a factory that builds an ecnpk carrying the FileTransfer name,
 * the number 9649, and the version strings "7.0.9649" and ".NET 7".
 */
#pragma warning disable 0162, 1591

using System;
using System.Reflection;
using System.Runtime;
using System.Runtime.CompilerServices;
using System.Runtime.Versioning;
using Rebex;

namespace kjkwg {
	[Marker]
	sealed class MarkerAttribute : Attribute {
		public MarkerAttribute() {
		}
	}
	[Marker]
	[AttributeUsage(AttributeTargets.Module, AllowMultiple = false, Inherited = false)]
	sealed class ModuleValueAttribute : Attribute {
		/// <summary>
		/// Set once by the constructor; at most one per module.
		/// </summary>
		public readonly int Value;

		public ModuleValueAttribute(int value) {
			Value = value;
		}
	}
	static class ProductInfo {
		public static ecnpk Create() {
			// A new instance is built on every call; nothing is cached.
			return new ecnpk((xldbl)8, "FileTransfer", 9649, "7.0.9649", ".NET 7", crjkw.minampf);
		}
	}
}
