/*
 * Turns each of the five named members of tzbsp into a fixed token, which WriteValue writes to an
 * XmlWriter and ToValueString returns. Both switches hold the same table, and a value without a
 * case throws ArgumentOutOfRangeException instead of producing text.
 */
using System;
namespace alvodor
{
    using System.Xml;
    using System.CodeDom.Compiler;
    class HoldStatusSerializer
    {
        /// <summary>
        /// Example: tzbsp.ibwcz writes PartialHold. When the value is rejected, nothing reaches the
        /// writer, because the writer is touched only inside a matching case.
        /// </summary>
        public static void WriteValue(XmlWriter writer, tzbsp value)
        {
            switch (value)
            {
                case tzbsp.mrupz:
                    writer.WriteValue("NotOnHold");
                    break;
                case tzbsp.waxnc:
                    writer.WriteValue("Pending");
                    break;
                case tzbsp.jdupr:
                    writer.WriteValue("OnHold");
                    break;
                case tzbsp.ibwcz:
                    writer.WriteValue("PartialHold");
                    break;
                case tzbsp.mhnlb:
                    writer.WriteValue("Failed");
                    break;
                default:
                    throw new ArgumentOutOfRangeException("value", bhyyi.koaov("Argument value '{0}' is out of range of valid values.", value));
            }
        }

        /// <summary>
        /// Mirrors WriteValue case for case, so tzbsp.mhnlb returns "Failed", and the same values
        /// are rejected.
        /// </summary>
        public static string ToValueString(tzbsp value)
        {
            switch (value)
            {
                case tzbsp.mrupz:
                    return "NotOnHold";
                case tzbsp.waxnc:
                    return "Pending";
                case tzbsp.jdupr:
                    return "OnHold";
                case tzbsp.ibwcz:
                    return "PartialHold";
                case tzbsp.mhnlb:
                    return "Failed";
                default:
                    throw new ArgumentOutOfRangeException("value", bhyyi.koaov("Argument value '{0}' is out of range of valid values.", value));
            }
        }
    }
}
