/*
 * Converts an EmailAddressKey to the XML token EmailAddress1, EmailAddress2 or EmailAddress3.
 * Write emits it as text content and ToValueString returns it. Both methods hold the same
 * three-way mapping and throw ArgumentOutOfRangeException for any value outside it, so a new
 * member needs a branch in each.
 */
using System;

using System.Xml;



namespace Ews.Infrastructure
{
	internal class EmailAddressKeyConverter
	{
		/// <summary>
		/// The writer is used only after a match, so an unmapped key throws before any text is
		/// emitted.
		/// </summary>
		public static void Write(XmlWriter writer, EmailAddressKey value)
		{
			EmailAddressKey key = value;
			bool flag = key == EmailAddressKey.EmailAddress1;
			if (flag)
			{
				writer.WriteValue("EmailAddress1");
			}
			else
			{
				bool flag2 = key == EmailAddressKey.EmailAddress2;
				if (flag2)
				{
					writer.WriteValue("EmailAddress2");
				}
				else
				{
					bool flag3 = key == EmailAddressKey.EmailAddress3;
					if (flag3)
					{
						writer.WriteValue("EmailAddress3");
					}
					else
					{
						throw new ArgumentOutOfRangeException("value", StringUtil.Format("Argument value '{0}' is out of range of valid values.", value));
					}
				}
			}
		}

		/// <summary>
		/// For example, EmailAddressKey.EmailAddress2 returns "EmailAddress2"; the digit is kept as
		/// part of the token.
		/// </summary>
		public static string ToValueString(EmailAddressKey value)
		{
			EmailAddressKey key = value;
			bool flag = key == EmailAddressKey.EmailAddress1;
			string result;
			if (flag)
			{
				result = "EmailAddress1";
			}
			else
			{
				bool flag2 = key == EmailAddressKey.EmailAddress2;
				if (flag2)
				{
					result = "EmailAddress2";
				}
				else
				{
					bool flag3 = key == EmailAddressKey.EmailAddress3;
					if (!flag3)
					{
						throw new ArgumentOutOfRangeException("value", StringUtil.Format("Argument value '{0}' is out of range of valid values.", value));
					}
					result = "EmailAddress3";
				}
			}
			return result;
		}
	}
}
