namespace Rebex.Ews.Expression
{
    using System;
    using System.Xml.Serialization;

    [XmlType(Namespace="http://schemas.microsoft.com/exchange/services/2006/types")]
    internal enum SetClientExtensionActionIdType
    {
        [XmlEnum("Configure")]
        Configure,
        [XmlEnum("Install")]
        Install,
        [XmlEnum("Uninstall")]
        Uninstall
    }

    internal class SetClientExtensionActionIdTypeParser
    {
        public static SetClientExtensionActionIdType Parse(string value)
        {
            // A string switch compares ordinally, so "install", or " Install" with a leading
            // space, finds no case.
            switch (value)
            {
                case "Install":
                    return SetClientExtensionActionIdType.Install;
                case "Uninstall":
                    return SetClientExtensionActionIdType.Uninstall;
                case "Configure":
                    return SetClientExtensionActionIdType.Configure;
            }
            // Null and unknown values reach this throw, and no fallback member is returned.
            throw new InvalidOperationException(StringUtil.Format("Could not parse string enum value '{0}' to enum type 'SetClientExtensionActionIdType'.", new object[] { value }));
        }
    }
}
