namespace Rebex.Ews.Expression
{
    using System;
    using System.Xml.Serialization;

    [XmlType(Namespace="http://schemas.microsoft.com/exchange/services/2006/types")]
    internal enum PreviewItemBaseShapeType
    {
        /// <summary>
        /// Compact is declared first, so it is 0 and default(PreviewItemBaseShapeType) is Compact,
        /// not Default.
        /// </summary>
        [XmlEnum("Compact")]
        Compact,
        [XmlEnum("Default")]
        Default
    }

    internal class PreviewItemBaseShapeTypeParser
    {
        public static PreviewItemBaseShapeType Parse(string value)
        {
            switch (value)
            {
                case "Default":
                    return PreviewItemBaseShapeType.Default;
                case "Compact":
                    return PreviewItemBaseShapeType.Compact;
            }
            throw new InvalidOperationException(StringUtil.Format("Could not parse string enum value '{0}' to enum type 'PreviewItemBaseShapeType'.", new object[] { value }));
        }
    }
}
