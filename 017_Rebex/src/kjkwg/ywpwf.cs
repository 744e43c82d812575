/*
 * Defines a module attribute holding one int, allowed once per module, and an empty marker
 * attribute that tags both classes.
 */
namespace kjkwg {
	[System.AttributeUsage(System.AttributeTargets.Module, AllowMultiple = false, Inherited = false)]
	[MarkerAttribute]
	internal sealed class ModuleInfoAttribute : System.Attribute {
		public readonly int Value;
		public ModuleInfoAttribute(int value) {
			this.Value = value;
		}
	}
	[MarkerAttribute]
	internal sealed class MarkerAttribute : System.Attribute {
	}
}
