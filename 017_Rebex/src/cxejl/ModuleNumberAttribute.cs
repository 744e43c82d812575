/*
 * Defines a module-level attribute holding one integer, allowed once per module and not inherited.
 */
using System;

namespace cxejl
{
	[AttributeUsage(AttributeTargets.Module, AllowMultiple=false, Inherited=false)]
	[InternalMarker]
	internal sealed class ModuleNumberAttribute : Attribute
	{
		public readonly int Value;

		public ModuleNumberAttribute(int value)
		{
			Value = value;
		}
	}
}
