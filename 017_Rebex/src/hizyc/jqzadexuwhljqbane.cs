/*
 * Declares two attribute types: a member-less marker and a module-level attribute that carries one
 * integer.
 */
using System;

namespace hizyc
{
	[ObfuscationMarkerAttribute]
	internal sealed class ObfuscationMarkerAttribute : Attribute
	{
	}
	[AttributeUsage(AttributeTargets.Module, AllowMultiple = false, Inherited = false)]
	[ObfuscationMarkerAttribute]
	internal sealed class ModuleValueAttribute : Attribute
	{
		/// <summary>
		/// Readonly, so it keeps the value given to the constructor.
		/// </summary>
		public readonly int Value;

		public ModuleValueAttribute(int value)
		{
			Value = value;
		}
	}
}
