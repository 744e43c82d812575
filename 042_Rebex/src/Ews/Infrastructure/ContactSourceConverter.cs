/*
 * Maps a ContactSource to its XML text: ActiveDirectory and Store become tokens with the same
 * spelling. Write sends the token to an XmlWriter and ToValueString returns it. Any other value
 * throws ArgumentOutOfRangeException for the parameter "value".
 */
using System;

using System.Xml;



namespace Ews.Infrastructure
{
	internal class ContactSourceConverter
	{
		/// <summary>
		/// Nothing reaches the writer for an unmapped value, so a failing call leaves the XML
		/// output unchanged.
		/// </summary>
		public static void Write(XmlWriter writer, ContactSource value)
		{
			ContactSource source = value;
			bool flag = source == ContactSource.ActiveDirectory;
			if (flag)
			{
				writer.WriteValue("ActiveDirectory");
			}
			else
			{
				bool flag2 = source == ContactSource.Store;
				if (flag2)
				{
					writer.WriteValue("Store");
				}
				else
				{
					throw new ArgumentOutOfRangeException("value", StringUtil.Format("Argument value '{0}' is out of range of valid values.", value));
				}
			}
		}

		/// <summary>
		/// ContactSource.Store returns "Store"; there is no path that returns null.
		/// </summary>
		public static string ToValueString(ContactSource value)
		{
			ContactSource source = value;
			bool flag = source == ContactSource.ActiveDirectory;
			string result;
			if (flag)
			{
				result = "ActiveDirectory";
			}
			else
			{
				bool flag2 = source == ContactSource.Store;
				if (!flag2)
				{
					throw new ArgumentOutOfRangeException("value", StringUtil.Format("Argument value '{0}' is out of range of valid values.", value));
				}
				result = "Store";
			}
			return result;
		}
	}
}
