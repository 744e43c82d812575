namespace Rebex.CmdParse.Tokens
{
	/// <summary>
	/// Represents value without prefix (i.e. not an option)
	/// </summary>
	public class ValueToken : Token
	{
		/// <summary>
		/// The text is kept exactly as given, dashes included.
		/// </summary>
		public ValueToken(string value)
		{
			Value = value;
		}

		public string Value
		{
			get;
			set;
		}
	}
}
