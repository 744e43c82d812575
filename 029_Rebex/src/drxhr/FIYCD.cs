namespace drxhr
{
	using System;

	internal class fiycd
	{
		public static string cpudp(string name, string value)
		{
			// An empty value is rejected; an empty name returns the value unencoded.
			if (string.IsNullOrEmpty(value))
			{
				throw new ArgumentException(ez.fo(11), ez.fo(33));
			}

			if (string.IsNullOrEmpty(name))
			{
				return value;
			}

			string str = anjla.wcoyc(ez.fo(58), name, '\u0001', value);
			return Convert.ToBase64String(System.Text.Encoding.ASCII.GetBytes(str));
		}
	}
}
