namespace Rebex.Ews.Expression
{
    using System;
    using System.Xml.Serialization;

    [XmlType(Namespace="http://schemas.microsoft.com/exchange/services/2006/types")]
    internal enum StandardGroupByType
    {
        [XmlEnum("ConversationTopic")]
        ConversationTopic
    }

    internal class StandardGroupByTypeParser
    {
        public static StandardGroupByType Parse(string value)
        {
            // With one member, an equality test replaces the switch. The == operator on strings
            // compares ordinally, so null or any other text falls through to the throw.
            if (value == "ConversationTopic")
                return StandardGroupByType.ConversationTopic;
            throw new InvalidOperationException(StringUtil.Format("Could not parse string enum value '{0}' to enum type 'StandardGroupByType'.", new object[] { value }));
        }
    }
}
