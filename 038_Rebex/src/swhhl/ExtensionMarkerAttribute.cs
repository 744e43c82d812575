/*
 * Data-free marker attribute allowed on assemblies, classes and methods.
 */
using System;
using System.Security;

namespace swhhl
{
	[AttributeUsage(AttributeTargets.Assembly | AttributeTargets.Class | AttributeTargets.Method)]
	internal sealed class ExtensionMarkerAttribute : Attribute
	{
		public ExtensionMarkerAttribute()
		{
		}
	}
}
