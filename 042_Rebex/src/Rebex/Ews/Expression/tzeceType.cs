namespace Rebex.Ews.Expression
{
    using System;
    using System.Xml.Serialization;

    [XmlType(Namespace="http://schemas.microsoft.com/exchange/services/2006/types")]
    internal enum BodyTypeResponseType
    {
        [XmlEnum("Best")]
        Best,
        /// <summary>
        /// The wire text is upper-case HTML while the member is Html; the XmlEnum attribute carries
        /// that difference for serialization.
        /// </summary>
        [XmlEnum("HTML")]
        Html,
        [XmlEnum("Text")]
        Text
    }

    internal class BodyTypeResponseTypeParser
    {
        public static BodyTypeResponseType Parse(string value)
        {
            switch (value)
            {
                case "Best":
                    return BodyTypeResponseType.Best;
                // Parse matches the same HTML spelling, so "Html" is rejected.
                case "HTML":
                    return BodyTypeResponseType.Html;
                case "Text":
                    return BodyTypeResponseType.Text;
            }
            throw new InvalidOperationException(StringUtil.Format("Could not parse string enum value '{0}' to enum type 'BodyTypeResponseType'.", new object[] { value }));
        }
    }
}
