/*
 * Serializes FileAsMappingType values for XML by mapping each of the eighteen listed members to a
 * token spelled exactly like the member. Write pushes the token into the XmlWriter's current
 * element or attribute through WriteValue. Format hands back the same token as a string for
 * callers that need the text itself. The two switches hold identical case lists, so a member added
 * to the enum must be added to both; otherwise either method rejects it with
 * ArgumentOutOfRangeException.
 */
namespace Rebex.Exchange
{
    using System;
    using System.CodeDom.Compiler;
    using System.Xml;

    internal class FileAsMappingTypeSerializer
    {
        /// <summary>
        /// Writes only a token naming the layout and composes no name parts, so LastCommaFirst is
        /// written as the literal "LastCommaFirst", not as a formatted person name.
        /// </summary>
        public static void Write(System.Xml.XmlWriter writer, Rebex.Exchange.FileAsMappingType value)
        {
            switch (value)
            {
                // None and Empty below are separate members with separate tokens, "None" and
                // "Empty". Merging their cases would change what the writer emits for one of them.
                case Rebex.Exchange.FileAsMappingType.None:
                    writer.WriteValue("None");
                    break;

                case Rebex.Exchange.FileAsMappingType.LastCommaFirst:
                    writer.WriteValue("LastCommaFirst");
                    break;

                case Rebex.Exchange.FileAsMappingType.FirstSpaceLast:
                    writer.WriteValue("FirstSpaceLast");
                    break;

                case Rebex.Exchange.FileAsMappingType.Company:
                    writer.WriteValue("Company");
                    break;

                case Rebex.Exchange.FileAsMappingType.LastCommaFirstCompany:
                    writer.WriteValue("LastCommaFirstCompany");
                    break;

                case Rebex.Exchange.FileAsMappingType.CompanyLastFirst:
                    writer.WriteValue("CompanyLastFirst");
                    break;

                case Rebex.Exchange.FileAsMappingType.LastFirst:
                    writer.WriteValue("LastFirst");
                    break;

                case Rebex.Exchange.FileAsMappingType.LastFirstCompany:
                    writer.WriteValue("LastFirstCompany");
                    break;

                // Members that differ only in separator or order, such as CompanyLastCommaFirst
                // and CompanyLastSpaceFirst, each need their own case, because the token text is
                // all that tells them apart in the output.
                case Rebex.Exchange.FileAsMappingType.CompanyLastCommaFirst:
                    writer.WriteValue("CompanyLastCommaFirst");
                    break;

                case Rebex.Exchange.FileAsMappingType.LastFirstSuffix:
                    writer.WriteValue("LastFirstSuffix");
                    break;

                case Rebex.Exchange.FileAsMappingType.LastSpaceFirstCompany:
                    writer.WriteValue("LastSpaceFirstCompany");
                    break;

                case Rebex.Exchange.FileAsMappingType.CompanyLastSpaceFirst:
                    writer.WriteValue("CompanyLastSpaceFirst");
                    break;

                case Rebex.Exchange.FileAsMappingType.LastSpaceFirst:
                    writer.WriteValue("LastSpaceFirst");
                    break;

                case Rebex.Exchange.FileAsMappingType.DisplayName:
                    writer.WriteValue("DisplayName");
                    break;

                case Rebex.Exchange.FileAsMappingType.FirstName:
                    writer.WriteValue("FirstName");
                    break;

                case Rebex.Exchange.FileAsMappingType.LastFirstMiddleSuffix:
                    writer.WriteValue("LastFirstMiddleSuffix");
                    break;

                case Rebex.Exchange.FileAsMappingType.LastName:
                    writer.WriteValue("LastName");
                    break;

                case Rebex.Exchange.FileAsMappingType.Empty:
                    writer.WriteValue("Empty");
                    break;

                // Reached for any value not listed above, such as an integer cast to
                // FileAsMappingType. It throws before WriteValue is called, so no partial text
                // reaches the writer.
                default:
                    throw new ArgumentOutOfRangeException("value", string.Format("Argument value '{0}' is out of range of valid values.", value));
            }
        }

        /// <summary>
        /// Uses the same mapping as Write but returns the token; for example,
        /// FileAsMappingType.DisplayName gives "DisplayName". It takes no writer, so it cannot fail
        /// on a null one.
        /// </summary>
        public static string Format(Rebex.Exchange.FileAsMappingType value)
        {
            switch (value)
            {
                case Rebex.Exchange.FileAsMappingType.None:
                    return "None";

                case Rebex.Exchange.FileAsMappingType.LastCommaFirst:
                    return "LastCommaFirst";

                case Rebex.Exchange.FileAsMappingType.FirstSpaceLast:
                    return "FirstSpaceLast";

                case Rebex.Exchange.FileAsMappingType.Company:
                    return "Company";

                case Rebex.Exchange.FileAsMappingType.LastCommaFirstCompany:
                    return "LastCommaFirstCompany";

                case Rebex.Exchange.FileAsMappingType.CompanyLastFirst:
                    return "CompanyLastFirst";

                case Rebex.Exchange.FileAsMappingType.LastFirst:
                    return "LastFirst";

                case Rebex.Exchange.FileAsMappingType.LastFirstCompany:
                    return "LastFirstCompany";

                case Rebex.Exchange.FileAsMappingType.CompanyLastCommaFirst:
                    return "CompanyLastCommaFirst";

                case Rebex.Exchange.FileAsMappingType.LastFirstSuffix:
                    return "LastFirstSuffix";

                case Rebex.Exchange.FileAsMappingType.LastSpaceFirstCompany:
                    return "LastSpaceFirstCompany";

                case Rebex.Exchange.FileAsMappingType.CompanyLastSpaceFirst:
                    return "CompanyLastSpaceFirst";

                case Rebex.Exchange.FileAsMappingType.LastSpaceFirst:
                    return "LastSpaceFirst";

                case Rebex.Exchange.FileAsMappingType.DisplayName:
                    return "DisplayName";

                case Rebex.Exchange.FileAsMappingType.FirstName:
                    return "FirstName";

                case Rebex.Exchange.FileAsMappingType.LastFirstMiddleSuffix:
                    return "LastFirstMiddleSuffix";

                case Rebex.Exchange.FileAsMappingType.LastName:
                    return "LastName";

                case Rebex.Exchange.FileAsMappingType.Empty:
                    return "Empty";
            }
            // Each case above returns, so control gets here only for an unlisted value. That value
            // is rejected with the same exception type and message as in Write.
            throw new ArgumentOutOfRangeException("value", string.Format("Argument value '{0}' is out of range of valid values.", value));
        }
    }
}
