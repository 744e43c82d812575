/*
 * Maps each of the five named members of hxeyi to the same five tokens that
 * PredicateKindSerializer produces for kqxzb. WriteValue writes the token to an XmlWriter, and
 * ToValueString returns it. The two enum types are separate, so each needs its own serializer even
 * though the output text is identical.
 */
using System;
namespace alvodor
{
    using System.Xml;
    using System.CodeDom.Compiler;
    class PredicateTypeSerializer
    {
        /// <summary>
        /// Example: hxeyi.spvrk writes And. Any value without a case throws
        /// ArgumentOutOfRangeException before the writer is touched.
        /// </summary>
        public static void WriteValue(XmlWriter writer, hxeyi value)
        {
            switch (value)
            {
                case hxeyi.cogrh:
                    writer.WriteValue("AllInternal");
                    break;
                case hxeyi.spvrk:
                    writer.WriteValue("And");
                    break;
                case hxeyi.aiuzh:
                    writer.WriteValue("RecipientIs");
                    break;
                case hxeyi.fvkjk:
                    writer.WriteValue("SenderDepartments");
                    break;
                case hxeyi.hxdpm:
                    writer.WriteValue("True");
                    break;
                default:
                    throw new ArgumentOutOfRangeException("value", bhyyi.koaov("Argument value '{0}' is out of range of valid values.", value));
            }
        }

        /// <summary>
        /// Mirrors WriteValue, so hxeyi.cogrh returns "AllInternal". An unknown value fails here in
        /// the same way.
        /// </summary>
        public static string ToValueString(hxeyi value)
        {
            switch (value)
            {
                case hxeyi.cogrh:
                    return "AllInternal";
                case hxeyi.spvrk:
                    return "And";
                case hxeyi.aiuzh:
                    return "RecipientIs";
                case hxeyi.fvkjk:
                    return "SenderDepartments";
                case hxeyi.hxdpm:
                    return "True";
                default:
                    throw new ArgumentOutOfRangeException("value", bhyyi.koaov("Argument value '{0}' is out of range of valid values.", value));
            }
        }
    }
}
