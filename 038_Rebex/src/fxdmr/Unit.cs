/*
 * A single-state value type: every instance equals every other, hashes to 0, compares as equal and
 * prints one fixed text.
 */
namespace fxdmr
{
	[global::System.Diagnostics.DebuggerStepThrough]
	internal struct Unit : global::System.IComparable<global::fxdmr.Unit>, global::System.IEquatable<global::fxdmr.Unit>
	{
		private const global::System.String DisplayText = "Unit";

		/// <summary>
		/// Set by the static constructor to the default instance, which matches any other Unit
		/// because the struct has no instance fields.
		/// </summary>
		public static readonly global::fxdmr.Unit Value;

		public override global::System.Int32 GetHashCode() => 0;

		/// <summary>
		/// False for null or any non-Unit object; true for any boxed Unit.
		/// </summary>
		public override global::System.Boolean Equals(global::System.Object obj)
		{
			return obj is global::fxdmr.Unit;
		}

		public global::System.Boolean Equals(global::fxdmr.Unit other) => true;

		public global::System.Int32 CompareTo(global::fxdmr.Unit other) => 0;

		public override global::System.String ToString() => DisplayText;

		public static global::System.Boolean operator ==(global::fxdmr.Unit lhs, global::fxdmr.Unit rhs) => true;

		public static global::System.Boolean operator !=(global::fxdmr.Unit lhs, global::fxdmr.Unit rhs) => false;

		/// <summary>
		/// These agree with CompareTo returning 0: strict comparisons are false and non-strict ones
		/// true.
		/// </summary>
		public static global::System.Boolean operator >(global::fxdmr.Unit lhs, global::fxdmr.Unit rhs) => false;

		public static global::System.Boolean operator >=(global::fxdmr.Unit lhs, global::fxdmr.Unit rhs) => true;

		public static global::System.Boolean operator <(global::fxdmr.Unit lhs, global::fxdmr.Unit rhs) => false;

		public static global::System.Boolean operator <=(global::fxdmr.Unit lhs, global::fxdmr.Unit rhs) => true;

		static Unit()
		{
			Value = new global::fxdmr.Unit();
		}
	}
}
