namespace Rebex.Ews.Expression
{
    using System;
    using System.Xml.Serialization;

    [XmlType(Namespace="http://schemas.microsoft.com/exchange/services/2006/types")]
    internal enum ModernGroupTypeType
    {
        /// <summary>
        /// By declaration order, None is 0 and so equals default(ModernGroupTypeType), and Private
        /// is 1, Public 2 and Secret 3.
        /// </summary>
        [XmlEnum("None")]
        None,
        [XmlEnum("Private")]
        Private,
        [XmlEnum("Public")]
        Public,
        [XmlEnum("Secret")]
        Secret
    }

    internal class ModernGroupTypeTypeParser
    {
        public static ModernGroupTypeType Parse(string value)
        {
            switch (value)
            {
                case "None":
                    return ModernGroupTypeType.None;
                case "Private":
                    return ModernGroupTypeType.Private;
                case "Secret":
                    return ModernGroupTypeType.Secret;
                case "Public":
                    return ModernGroupTypeType.Public;
            }
            // "none" in lower case, or null, matches nothing and throws.
            throw new InvalidOperationException(StringUtil.Format("Could not parse string enum value '{0}' to enum type 'ModernGroupTypeType'.", new object[] { value }));
        }
    }
}
