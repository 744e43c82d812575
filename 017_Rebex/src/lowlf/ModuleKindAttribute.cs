using System;
namespace lowlf
{
	/// <summary>
	/// Attribute marking a module with a type number.
	/// </summary>
	[PreserveAttribute]
	[AttributeUsage(AttributeTargets.Module, AllowMultiple = false, Inherited = false)]
	internal sealed class ModuleKindAttribute : Attribute
	{
		/// <summary>
		/// Type number of the module
		/// </summary>
		public readonly int Kind;

		/// <summary>
		/// Constructs the attribute
		/// </summary>
		/// <param name="type">Type number of the module</param>
		public ModuleKindAttribute(int type)
		{
			// Only one value can be applied per module, because AllowMultiple is false.
			Kind = type;
		}
	}
}
