/*
 * Maps the five RulePredicate members to XML text, through an XmlWriter or as a returned string.
 * The literals are the same five that RuleConditionSerializer emits, each equal to its member
 * name. Both switches here must stay in step, because each throws on values it does not list.
 */
using System;
using System.Xml;

namespace Rebex.Ews.Internal
{
	internal class RulePredicateSerializer
	{
        /// <summary>
        /// Emits only the literal; the caller opens and closes the surrounding element or
        /// attribute.
        /// </summary>
        public static void Write(XmlWriter writer, RulePredicate value)
        {
            switch (value) {
            case RulePredicate.AllInternal:
                writer.WriteValue("AllInternal");
                return;
            case RulePredicate.And:
                writer.WriteValue("And");
                return;
            case RulePredicate.RecipientIs:
                writer.WriteValue("RecipientIs");
                return;
            case RulePredicate.SenderDepartments:
                writer.WriteValue("SenderDepartments");
                return;
            case RulePredicate.True:
                writer.WriteValue("True");
                return;
            // Any value outside the five cases throws before output, so the writer is unchanged.
            default:
                throw new ArgumentOutOfRangeException("value", string.Format("Argument value '{0}' is out of range of valid values.", value));
            }
        }

        /// <summary>
        /// Same mapping as Write, returned as a string and subject to the same out-of-range
        /// exception.
        /// </summary>
        public static string ToXmlString(RulePredicate value)
        {
            switch (value) {
            case RulePredicate.AllInternal:
                return "AllInternal";
            case RulePredicate.And:
                return "And";
            case RulePredicate.RecipientIs:
                return "RecipientIs";
            case RulePredicate.SenderDepartments:
                return "SenderDepartments";
            case RulePredicate.True:
                return "True";
            default:
                throw new ArgumentOutOfRangeException("value", string.Format("Argument value '{0}' is out of range of valid values.", value));
            }
        }
	}
}
