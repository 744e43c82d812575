/*
 * Translates the eighteen FileAsMapping values handled by its switches into XML tokens that share
 * their member spelling. Write sends the token to an XmlWriter as text content, while
 * ToValueString returns it. The two switch statements hold identical cases and must stay in step.
 * Any value without a case reaches the default branch and throws ArgumentOutOfRangeException for
 * the parameter "value".
 */
using System;

using System.Xml;



namespace Ews.Infrastructure
{
	internal class FileAsMappingConverter
	{
		/// <summary>
		/// Writes the token for value as element or attribute text. Each case writes exactly one
		/// token, and the default branch throws without writing, so a rejected value adds no text
		/// to the output.
		/// </summary>
		public static void Write(XmlWriter writer, FileAsMapping value)
		{
			FileAsMapping mapping = value;
			switch (mapping)
			{
			// None and Empty are separate cases with separate tokens, so one cannot stand in for
			// the other in the emitted XML.
			case FileAsMapping.None:
				writer.WriteValue("None");
				break;
			case FileAsMapping.LastCommaFirst:
				writer.WriteValue("LastCommaFirst");
				break;
			case FileAsMapping.FirstSpaceLast:
				writer.WriteValue("FirstSpaceLast");
				break;
			case FileAsMapping.Company:
				writer.WriteValue("Company");
				break;
			case FileAsMapping.LastCommaFirstCompany:
				writer.WriteValue("LastCommaFirstCompany");
				break;
			case FileAsMapping.CompanyLastFirst:
				writer.WriteValue("CompanyLastFirst");
				break;
			case FileAsMapping.LastFirst:
				writer.WriteValue("LastFirst");
				break;
			case FileAsMapping.LastFirstCompany:
				writer.WriteValue("LastFirstCompany");
				break;
			case FileAsMapping.CompanyLastCommaFirst:
				writer.WriteValue("CompanyLastCommaFirst");
				break;
			case FileAsMapping.LastFirstSuffix:
				writer.WriteValue("LastFirstSuffix");
				break;
			case FileAsMapping.LastSpaceFirstCompany:
				writer.WriteValue("LastSpaceFirstCompany");
				break;
			case FileAsMapping.CompanyLastSpaceFirst:
				writer.WriteValue("CompanyLastSpaceFirst");
				break;
			case FileAsMapping.LastSpaceFirst:
				writer.WriteValue("LastSpaceFirst");
				break;
			case FileAsMapping.DisplayName:
				writer.WriteValue("DisplayName");
				break;
			case FileAsMapping.FirstName:
				writer.WriteValue("FirstName");
				break;
			case FileAsMapping.LastFirstMiddleSuffix:
				writer.WriteValue("LastFirstMiddleSuffix");
				break;
			case FileAsMapping.LastName:
				writer.WriteValue("LastName");
				break;
			case FileAsMapping.Empty:
				writer.WriteValue("Empty");
				break;
			// Reached by any value not listed above. The writer is untouched on this path, so even
			// a null writer gives ArgumentOutOfRangeException here rather than
			// NullReferenceException.
			default:
				throw new ArgumentOutOfRangeException("value", StringUtil.Format("Argument value '{0}' is out of range of valid values.", value));
			}
		}

		/// <summary>
		/// Returns the same token Write would emit. For example,
		/// FileAsMapping.LastCommaFirstCompany yields "LastCommaFirstCompany".
		/// </summary>
		public static string ToValueString(FileAsMapping value)
		{
			FileAsMapping mapping = value;
			string result;
			switch (mapping)
			{
			case FileAsMapping.None:
				result = "None";
				break;
			case FileAsMapping.LastCommaFirst:
				result = "LastCommaFirst";
				break;
			case FileAsMapping.FirstSpaceLast:
				result = "FirstSpaceLast";
				break;
			case FileAsMapping.Company:
				result = "Company";
				break;
			case FileAsMapping.LastCommaFirstCompany:
				result = "LastCommaFirstCompany";
				break;
			case FileAsMapping.CompanyLastFirst:
				result = "CompanyLastFirst";
				break;
			case FileAsMapping.LastFirst:
				result = "LastFirst";
				break;
			case FileAsMapping.LastFirstCompany:
				result = "LastFirstCompany";
				break;
			case FileAsMapping.CompanyLastCommaFirst:
				result = "CompanyLastCommaFirst";
				break;
			case FileAsMapping.LastFirstSuffix:
				result = "LastFirstSuffix";
				break;
			case FileAsMapping.LastSpaceFirstCompany:
				result = "LastSpaceFirstCompany";
				break;
			case FileAsMapping.CompanyLastSpaceFirst:
				result = "CompanyLastSpaceFirst";
				break;
			case FileAsMapping.LastSpaceFirst:
				result = "LastSpaceFirst";
				break;
			case FileAsMapping.DisplayName:
				result = "DisplayName";
				break;
			case FileAsMapping.FirstName:
				result = "FirstName";
				break;
			case FileAsMapping.LastFirstMiddleSuffix:
				result = "LastFirstMiddleSuffix";
				break;
			case FileAsMapping.LastName:
				result = "LastName";
				break;
			case FileAsMapping.Empty:
				result = "Empty";
				break;
			// Throws instead of returning a fallback string, unlike the two-argument
			// IconIndexConverter.ToValueString called with false.
			default:
				throw new ArgumentOutOfRangeException("value", StringUtil.Format("Argument value '{0}' is out of range of valid values.", value));
			}
			return result;
		}
	}
}
