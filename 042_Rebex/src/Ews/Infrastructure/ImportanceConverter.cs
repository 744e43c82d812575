/*
 * Maps an Importance to the XML tokens Low, Normal and High. Write sends the token to the
 * XmlWriter and ToValueString returns it. Any other value throws ArgumentOutOfRangeException for
 * the parameter "value".
 */
using System;

using System.Xml;



namespace Ews.Infrastructure
{
	internal class ImportanceConverter
	{
		/// <summary>
		/// The value is checked before the writer is used, so an unmapped importance writes nothing
		/// before throwing.
		/// </summary>
		public static void Write(XmlWriter writer, Importance value)
		{
			Importance importance = value;
			bool flag = importance == Importance.Low;
			if (flag)
			{
				writer.WriteValue("Low");
			}
			else
			{
				bool flag2 = importance == Importance.Normal;
				if (flag2)
				{
					writer.WriteValue("Normal");
				}
				else
				{
					bool flag3 = importance == Importance.High;
					if (flag3)
					{
						writer.WriteValue("High");
					}
					else
					{
						throw new ArgumentOutOfRangeException("value", StringUtil.Format("Argument value '{0}' is out of range of valid values.", value));
					}
				}
			}
		}

		/// <summary>
		/// For example, Importance.High returns "High"; no branch returns null or an empty string.
		/// </summary>
		public static string ToValueString(Importance value)
		{
			Importance importance = value;
			bool flag = importance == Importance.Low;
			string result;
			if (flag)
			{
				result = "Low";
			}
			else
			{
				bool flag2 = importance == Importance.Normal;
				if (flag2)
				{
					result = "Normal";
				}
				else
				{
					bool flag3 = importance == Importance.High;
					if (!flag3)
					{
						throw new ArgumentOutOfRangeException("value", StringUtil.Format("Argument value '{0}' is out of range of valid values.", value));
					}
					result = "High";
				}
			}
			return result;
		}
	}
}
