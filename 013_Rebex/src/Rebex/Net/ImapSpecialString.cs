/*
 * Wraps '(' and ')' in two shared instances whose ToString returns the bracket. The constructor is
 * private, so no other instances exist and they can be told apart from plain strings by type.
 */
namespace Rebex.Net
{
	/// <remarks/>
	internal class ImapSpecialString
	{
		/// <remarks/>
		public static readonly ImapSpecialString LeftBracket = new ImapSpecialString ("(");

		/// <remarks/>
		public static readonly ImapSpecialString RightBracket = new ImapSpecialString (")");

		private readonly string _value;

		private ImapSpecialString (string value)
		{
			this._value = value;
		}

		/// <remarks/>
		public override string ToString()
		{
			return _value;
		}
	}
}
