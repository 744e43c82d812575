namespace Rebex.Ews.Expression
{
    using System;
    using System.Xml.Serialization;

    [XmlType(Namespace="http://schemas.microsoft.com/exchange/services/2006/types")]
    internal enum SuggestionQuality
    {
        /// <summary>
        /// Values follow the alphabetical declaration: Excellent 0, Fair 1, Good 2, Poor 3.
        /// Comparing the numbers therefore does not follow the Excellent, Good, Fair, Poor order
        /// used in Parse.
        /// </summary>
        [XmlEnum("Excellent")]
        Excellent,
        [XmlEnum("Fair")]
        Fair,
        [XmlEnum("Good")]
        Good,
        [XmlEnum("Poor")]
        Poor
    }

    internal class SuggestionQualityParser
    {
        public static SuggestionQuality Parse(string value)
        {
            switch (value)
            {
                case "Excellent":
                    return SuggestionQuality.Excellent;
                case "Good":
                    return SuggestionQuality.Good;
                case "Fair":
                    return SuggestionQuality.Fair;
                case "Poor":
                    return SuggestionQuality.Poor;
            }
            // Other strings throw.
            throw new InvalidOperationException(StringUtil.Format("Could not parse string enum value '{0}' to enum type 'SuggestionQuality'.", new object[] { value }));
        }
    }
}
