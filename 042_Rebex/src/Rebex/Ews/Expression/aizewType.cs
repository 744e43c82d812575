/*
 * Maps the conversation action names of the Exchange Web Services types namespace to
 * ConversationActionTypeType in two ways. XmlSerializer reads and writes members through their
 * XmlEnum names, and ConversationActionTypeTypeParser.Parse converts a raw string by hand. Both
 * paths use the same nine spellings, so a member added or renamed here needs a matching XmlEnum
 * attribute and a matching case in Parse.
 */
namespace Rebex.Ews.Expression
{
    using System;
    using System.Xml.Serialization;

    [XmlType(Namespace="http://schemas.microsoft.com/exchange/services/2006/types")]
    internal enum ConversationActionTypeType
    {
        [XmlEnum("AlwaysCategorize")]
        AlwaysCategorize,
        [XmlEnum("AlwaysDelete")]
        AlwaysDelete,
        [XmlEnum("AlwaysMove")]
        AlwaysMove,
        [XmlEnum("Copy")]
        Copy,
        [XmlEnum("Delete")]
        Delete,
        [XmlEnum("Flag")]
        Flag,
        [XmlEnum("Move")]
        Move,
        [XmlEnum("SetReadState")]
        SetReadState,
        [XmlEnum("SetRetentionPolicy")]
        SetRetentionPolicy
    }

    internal class ConversationActionTypeTypeParser
    {
        public static ConversationActionTypeType Parse(string value)
        {
            // Matching is exact and case-sensitive. The cases are listed in a different order from
            // the declaration, but that has no effect because every label is distinct.
            switch (value)
            {
                case "AlwaysCategorize":
                    return ConversationActionTypeType.AlwaysCategorize;
                case "AlwaysDelete":
                    return ConversationActionTypeType.AlwaysDelete;
                case "AlwaysMove":
                    return ConversationActionTypeType.AlwaysMove;
                case "Delete":
                    return ConversationActionTypeType.Delete;
                case "Move":
                    return ConversationActionTypeType.Move;
                case "Copy":
                    return ConversationActionTypeType.Copy;
                case "SetReadState":
                    return ConversationActionTypeType.SetReadState;
                case "SetRetentionPolicy":
                    return ConversationActionTypeType.SetRetentionPolicy;
                case "Flag":
                    return ConversationActionTypeType.Flag;
            }
            // Null, empty or unknown text, such as "alwaysdelete", falls through to here and
            // raises InvalidOperationException.
            throw new InvalidOperationException(StringUtil.Format("Could not parse string enum value '{0}' to enum type 'ConversationActionTypeType'.", new object[] { value }));
        }
    }
}
