/*
 * Maps a PhysicalAddressKey to the XML tokens Business, Home and Other. Write emits the token as
 * text content and ToValueString returns it. Any other value throws ArgumentOutOfRangeException
 * for the parameter "value".
 */
using System;

using System.Xml;



namespace Ews.Infrastructure
{
	internal class PhysicalAddressKeyConverter
	{
		/// <summary>
		/// There is no None branch here, so only the three listed keys produce output; anything
		/// else throws before writing.
		/// </summary>
		public static void Write(XmlWriter writer, PhysicalAddressKey value)
		{
			PhysicalAddressKey key = value;
			bool flag = key == PhysicalAddressKey.Business;
			if (flag)
			{
				writer.WriteValue("Business");
			}
			else
			{
				bool flag2 = key == PhysicalAddressKey.Home;
				if (flag2)
				{
					writer.WriteValue("Home");
				}
				else
				{
					bool flag3 = key == PhysicalAddressKey.Other;
					if (flag3)
					{
						writer.WriteValue("Other");
					}
					else
					{
						throw new ArgumentOutOfRangeException("value", StringUtil.Format("Argument value '{0}' is out of range of valid values.", value));
					}
				}
			}
		}

		/// <summary>
		/// For example, PhysicalAddressKey.Other returns "Other"; no branch returns null.
		/// </summary>
		public static string ToValueString(PhysicalAddressKey value)
		{
			PhysicalAddressKey key = value;
			bool flag = key == PhysicalAddressKey.Business;
			string result;
			if (flag)
			{
				result = "Business";
			}
			else
			{
				bool flag2 = key == PhysicalAddressKey.Home;
				if (flag2)
				{
					result = "Home";
				}
				else
				{
					bool flag3 = key == PhysicalAddressKey.Other;
					if (!flag3)
					{
						throw new ArgumentOutOfRangeException("value", StringUtil.Format("Argument value '{0}' is out of range of valid values.", value));
					}
					result = "Other";
				}
			}
			return result;
		}
	}
}
