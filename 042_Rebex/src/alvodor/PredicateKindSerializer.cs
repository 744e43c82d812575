/*
 * Turns each of the five named members of kqxzb into a fixed token, which WriteValue writes to an
 * XmlWriter and ToValueString returns. These are the same five strings that
 * PredicateTypeSerializer produces for hxeyi. Any value without a case throws
 * ArgumentOutOfRangeException.
 */
using System;
namespace alvodor
{
    using System.Xml;
    using System.CodeDom.Compiler;
    class PredicateKindSerializer
    {
        /// <summary>
        /// Example: kqxzb.rkdgu writes the text True as an ordinary token, not through the writer's
        /// boolean overload. A rejected value throws before anything is written.
        /// </summary>
        public static void WriteValue(XmlWriter writer, kqxzb value)
        {
            switch (value)
            {
                case kqxzb.rnyhp:
                    writer.WriteValue("AllInternal");
                    break;
                case kqxzb.angsw:
                    writer.WriteValue("And");
                    break;
                case kqxzb.hbzxw:
                    writer.WriteValue("RecipientIs");
                    break;
                case kqxzb.abncj:
                    writer.WriteValue("SenderDepartments");
                    break;
                case kqxzb.rkdgu:
                    writer.WriteValue("True");
                    break;
                default:
                    throw new ArgumentOutOfRangeException("value", bhyyi.koaov("Argument value '{0}' is out of range of valid values.", value));
            }
        }

        /// <summary>
        /// Returns what WriteValue would write, for example "SenderDepartments" for kqxzb.abncj.
        /// Both switches must stay in step.
        /// </summary>
        public static string ToValueString(kqxzb value)
        {
            switch (value)
            {
                case kqxzb.rnyhp:
                    return "AllInternal";
                case kqxzb.angsw:
                    return "And";
                case kqxzb.hbzxw:
                    return "RecipientIs";
                case kqxzb.abncj:
                    return "SenderDepartments";
                case kqxzb.rkdgu:
                    return "True";
                default:
                    throw new ArgumentOutOfRangeException("value", bhyyi.koaov("Argument value '{0}' is out of range of valid values.", value));
            }
        }
    }
}
