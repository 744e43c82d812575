/*
 * Declares an empty marker attribute that tags itself, and a module-level attribute carrying one
 * integer.
 */
namespace dgzmg
{
	[InternalMarker]
	internal sealed class InternalMarkerAttribute : System.Attribute
	{
		public InternalMarkerAttribute()
		{
		}
	}
}
namespace dgzmg
{
	/// <summary>
	/// At most one per module, and never inherited.
	/// </summary>
	[System.AttributeUsage(System.AttributeTargets.Module, AllowMultiple = false, Inherited = false)]
	[InternalMarker]
	internal sealed class ModuleValueAttribute : System.Attribute
	{
		public readonly int Value;

		public ModuleValueAttribute(int value)
		{
			Value = value;
		}
	}
}
