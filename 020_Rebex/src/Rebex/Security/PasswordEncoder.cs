using System;
using System.Text;

namespace Rebex.Security
{
	/// <summary>
	/// Provides functionality for converting password string to byte array
	/// </summary>
	internal class PasswordEncoder
	{
		public PasswordEncoder()
		{

		}

		/// <summary>
		/// Convert string password into byte array
		/// </summary>		
		/// <param name="password">password in string</param>
		/// <returns>password as array of byte</returns>
		internal static byte[] GetBytes(string password)
		{
			// UTF-8 means the same password gives the same bytes on every platform; a null
			// password throws.
			return Encoding.UTF8.GetBytes(password);
		}
	}
}
