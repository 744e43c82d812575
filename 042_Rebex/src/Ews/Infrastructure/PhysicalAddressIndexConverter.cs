/*
 * Maps a PhysicalAddressIndex to the XML tokens None, Business, Home and Other. Write emits the
 * token through the XmlWriter and ToValueString returns it. Both methods test the four members in
 * the same order, and any other value throws ArgumentOutOfRangeException for the parameter
 * "value".
 */
using System;

using System.Xml;



namespace Ews.Infrastructure
{
	internal class PhysicalAddressIndexConverter
	{
		/// <summary>
		/// None is a mapped value written as "None", so it produces text rather than being skipped.
		/// Unmapped values throw before the writer is used.
		/// </summary>
		public static void Write(XmlWriter writer, PhysicalAddressIndex value)
		{
			PhysicalAddressIndex index = value;
			bool flag = index == PhysicalAddressIndex.None;
			if (flag)
			{
				writer.WriteValue("None");
			}
			else
			{
				bool flag2 = index == PhysicalAddressIndex.Business;
				if (flag2)
				{
					writer.WriteValue("Business");
				}
				else
				{
					bool flag3 = index == PhysicalAddressIndex.Home;
					if (flag3)
					{
						writer.WriteValue("Home");
					}
					else
					{
						bool flag4 = index == PhysicalAddressIndex.Other;
						if (flag4)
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
		}

		/// <summary>
		/// For example, PhysicalAddressIndex.Home returns "Home". Unlike
		/// PhysicalAddressKeyConverter, this mapping accepts None.
		/// </summary>
		public static string ToValueString(PhysicalAddressIndex value)
		{
			PhysicalAddressIndex index = value;
			bool flag = index == PhysicalAddressIndex.None;
			string result;
			if (flag)
			{
				result = "None";
			}
			else
			{
				bool flag2 = index == PhysicalAddressIndex.Business;
				if (flag2)
				{
					result = "Business";
				}
				else
				{
					bool flag3 = index == PhysicalAddressIndex.Home;
					if (flag3)
					{
						result = "Home";
					}
					else
					{
						bool flag4 = index == PhysicalAddressIndex.Other;
						if (!flag4)
						{
							throw new ArgumentOutOfRangeException("value", StringUtil.Format("Argument value '{0}' is out of range of valid values.", value));
						}
						result = "Other";
					}
				}
			}
			return result;
		}
	}
}
