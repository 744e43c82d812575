namespace Imap.Internal {
	/// <summary>
	/// Represents a bracket token.
	/// </summary>
	internal class BracketToken {

		private readonly string _value;

		/// <summary>
		/// Private constructor limits instances to LeftBracket and RightBracket, so tokens can be
		/// compared by reference instead of by string.
		/// </summary>
		private BracketToken(string value) {
			_value = value;
		}

		/// <summary>
		/// Returns the value of the token.
		/// </summary>
		public override string ToString() {
			// Returns "(" or ")" as given at construction.
			return _value;
		}

		/// <summary>
		/// Left bracket token.
		/// </summary>
		public static readonly BracketToken LeftBracket = new BracketToken("(");

		/// <summary>
		/// Right bracket token.
		/// </summary>
		public static readonly BracketToken RightBracket = new BracketToken(")");
	}
}
