/*
 * Maps an ImAddressKey to the XML token ImAddress1, ImAddress2 or ImAddress3. Write emits the
 * token as text content and ToValueString returns it. Any other value throws
 * ArgumentOutOfRangeException for the parameter "value", so both methods must be extended
 * together.
 */
using System;

using System.Xml;



namespace Ews.Infrastructure
{
	internal class ImAddressKeyConverter
	{
		/// <summary>
		/// The throw branch comes before any use of the writer, so an unmapped key leaves the XML
		/// output untouched.
		/// </summary>
		public static void Write(XmlWriter writer, ImAddressKey value)
		{
			ImAddressKey key = value;
			bool flag = key == ImAddressKey.ImAddress1;
			if (flag)
			{
				writer.WriteValue("ImAddress1");
			}
			else
			{
				bool flag2 = key == ImAddressKey.ImAddress2;
				if (flag2)
				{
					writer.WriteValue("ImAddress2");
				}
				else
				{
					bool flag3 = key == ImAddressKey.ImAddress3;
					if (flag3)
					{
						writer.WriteValue("ImAddress3");
					}
					else
					{
						throw new ArgumentOutOfRangeException("value", StringUtil.Format("Argument value '{0}' is out of range of valid values.", value));
					}
				}
			}
		}

		/// <summary>
		/// For example, ImAddressKey.ImAddress3 returns "ImAddress3"; no branch returns null.
		/// </summary>
		public static string ToValueString(ImAddressKey value)
		{
			ImAddressKey key = value;
			bool flag = key == ImAddressKey.ImAddress1;
			string result;
			if (flag)
			{
				result = "ImAddress1";
			}
			else
			{
				bool flag2 = key == ImAddressKey.ImAddress2;
				if (flag2)
				{
					result = "ImAddress2";
				}
				else
				{
					bool flag3 = key == ImAddressKey.ImAddress3;
					if (!flag3)
					{
						throw new ArgumentOutOfRangeException("value", StringUtil.Format("Argument value '{0}' is out of range of valid values.", value));
					}
					result = "ImAddress3";
				}
			}
			return result;
		}
	}
}
