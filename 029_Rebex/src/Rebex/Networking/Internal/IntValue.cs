/*
 * Wraps an int in a struct that equals, hashes and implicitly converts back as that int.
 */
namespace Rebex.Networking.Internal {
	internal struct IntValue : System.IEquatable<IntValue> {
		public IntValue(int value) {
			Value = value;
		}
		public int Value { get; private set; }

		public static implicit operator int(IntValue @this) => @this.Value;
		public bool Equals(IntValue other) => Value == other.Value;
		/// <summary>
		/// Boxed ints and null compare false; only a boxed IntValue can match.
		/// </summary>
		public override bool Equals(object? obj) => obj is IntValue other && Equals(other);
		public override int GetHashCode() => Value;
	}
}
