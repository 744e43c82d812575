using System;

namespace Rebex.Net
{
	/// <summary>
	/// IMAP special string.
	/// </summary>
	internal class ImapSpecialString
	{
		/// <summary>
		/// The constructor is private, so these two are the only instances and can be compared by
		/// reference.
		/// </summary>
		public static readonly ImapSpecialString LeftBracket = new ImapSpecialString("(");
		public static readonly ImapSpecialString RightBracket = new ImapSpecialString(")");

		private readonly string _value;

		/// <summary>
		/// Creates a new <see cref="ImapSpecialString"/> object.
		/// </summary>
		/// <param name="value">String value.</param>
		private ImapSpecialString(string value)
		{
			_value = value;
		}

		/// <summary>
		/// Returns string representation of the command.
		/// </summary>
		/// <returns>String representation of the command.</returns>
		public override string ToString()
		{
			return _value;
		}
	}
}
