/*
 * Maps the five RuleCondition members to XML text, through an XmlWriter or as a returned string.
 * The five literals are identical to those RulePredicateSerializer emits for its enum. Both
 * methods must list the same members, since each throws ArgumentOutOfRangeException otherwise.
 */
using System;
using System.Xml;

namespace Rebex.Ews.Internal
{
	internal class RuleConditionSerializer
	{
        /// <summary>
        /// The caller must have the target node open; only the literal text is written.
        /// </summary>
        public static void Write(XmlWriter writer, RuleCondition value)
        {
            switch (value) {
            case RuleCondition.AllInternal:
                writer.WriteValue("AllInternal");
                return;
            case RuleCondition.And:
                writer.WriteValue("And");
                return;
            case RuleCondition.RecipientIs:
                writer.WriteValue("RecipientIs");
                return;
            case RuleCondition.SenderDepartments:
                writer.WriteValue("SenderDepartments");
                return;
            case RuleCondition.True:
                writer.WriteValue("True");
                return;
            // Values matching none of the five cases throw here, with nothing written.
            default:
                throw new ArgumentOutOfRangeException("value", string.Format("Argument value '{0}' is out of range of valid values.", value));
            }
        }

        /// <summary>
        /// Returns the literal Write would emit, with the same exception for unlisted values.
        /// </summary>
        public static string ToXmlString(RuleCondition value)
        {
            switch (value) {
            case RuleCondition.AllInternal:
                return "AllInternal";
            case RuleCondition.And:
                return "And";
            case RuleCondition.RecipientIs:
                return "RecipientIs";
            case RuleCondition.SenderDepartments:
                return "SenderDepartments";
            case RuleCondition.True:
                return "True";
            default:
                throw new ArgumentOutOfRangeException("value", string.Format("Argument value '{0}' is out of range of valid values.", value));
            }
        }
	}
}
