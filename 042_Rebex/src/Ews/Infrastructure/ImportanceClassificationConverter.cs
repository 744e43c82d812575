/*
 * Converts an ImportanceClassification to the XML tokens Unrecognized, Normal and Demoted. Write
 * emits the token through the XmlWriter and ToValueString returns it. Values outside these three
 * throw ArgumentOutOfRangeException in both methods.
 */
using System;

using System.Xml;



namespace Ews.Infrastructure
{
	internal class ImportanceClassificationConverter
	{
		/// <summary>
		/// ImportanceClassification.Unrecognized is an ordinary mapped member that writes
		/// "Unrecognized"; it is not a fallback for unknown values, which still throw.
		/// </summary>
		public static void Write(XmlWriter writer, ImportanceClassification value)
		{
			ImportanceClassification classification = value;
			bool flag = classification == ImportanceClassification.Unrecognized;
			if (flag)
			{
				writer.WriteValue("Unrecognized");
			}
			else
			{
				bool flag2 = classification == ImportanceClassification.Normal;
				if (flag2)
				{
					writer.WriteValue("Normal");
				}
				else
				{
					bool flag3 = classification == ImportanceClassification.Demoted;
					if (flag3)
					{
						writer.WriteValue("Demoted");
					}
					else
					{
						throw new ArgumentOutOfRangeException("value", StringUtil.Format("Argument value '{0}' is out of range of valid values.", value));
					}
				}
			}
		}

		/// <summary>
		/// Same mapping as Write. For example, ImportanceClassification.Demoted returns "Demoted",
		/// and an unmapped value throws rather than returning "Unrecognized".
		/// </summary>
		public static string ToValueString(ImportanceClassification value)
		{
			ImportanceClassification classification = value;
			bool flag = classification == ImportanceClassification.Unrecognized;
			string result;
			if (flag)
			{
				result = "Unrecognized";
			}
			else
			{
				bool flag2 = classification == ImportanceClassification.Normal;
				if (flag2)
				{
					result = "Normal";
				}
				else
				{
					bool flag3 = classification == ImportanceClassification.Demoted;
					if (!flag3)
					{
						throw new ArgumentOutOfRangeException("value", StringUtil.Format("Argument value '{0}' is out of range of valid values.", value));
					}
					result = "Demoted";
				}
			}
			return result;
		}
	}
}
