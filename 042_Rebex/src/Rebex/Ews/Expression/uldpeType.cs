namespace Rebex.Ews.Expression
{
    using System;
    using System.Xml.Serialization;

    [XmlType(Namespace="http://schemas.microsoft.com/exchange/services/2006/types")]
    internal enum FreeBusyViewType
    {
        [XmlEnum("Detailed")]
        Detailed,
        [XmlEnum("DetailedMerged")]
        DetailedMerged,
        [XmlEnum("FreeBusy")]
        FreeBusy,
        [XmlEnum("FreeBusyMerged")]
        FreeBusyMerged,
        [XmlEnum("MergedOnly")]
        MergedOnly,
        /// <summary>
        /// None is declared last, so its value is 5 and default(FreeBusyViewType) is Detailed, not
        /// None.
        /// </summary>
        [XmlEnum("None")]
        None
    }

    internal class FreeBusyViewTypeParser
    {
        public static FreeBusyViewType Parse(string value)
        {
            switch (value)
            {
                case "None":
                    return FreeBusyViewType.None;
                case "MergedOnly":
                    return FreeBusyViewType.MergedOnly;
                case "FreeBusy":
                    return FreeBusyViewType.FreeBusy;
                case "FreeBusyMerged":
                    return FreeBusyViewType.FreeBusyMerged;
                case "Detailed":
                    return FreeBusyViewType.Detailed;
                case "DetailedMerged":
                    return FreeBusyViewType.DetailedMerged;
            }
            // Unknown names, including lower-case forms like "freebusy", throw
            // InvalidOperationException.
            throw new InvalidOperationException(StringUtil.Format("Could not parse string enum value '{0}' to enum type 'FreeBusyViewType'.", new object[] { value }));
        }
    }
}
