/*
 * Maps the two named members of jedja to StatisticsOnly and PreviewOnly. WriteValue writes the
 * token to an XmlWriter, and ToValueString returns it. Any other value throws
 * ArgumentOutOfRangeException.
 */
using System;
namespace alvodor
{
    using System.Xml;
    using System.CodeDom.Compiler;
    class SearchResultTypeSerializer
    {
        /// <summary>
        /// Example: jedja.qelav writes PreviewOnly. A value outside the two cases throws and writes
        /// nothing.
        /// </summary>
        public static void WriteValue(XmlWriter writer, jedja value)
        {
            switch (value)
            {
                case jedja.qrdgb:
                    writer.WriteValue("StatisticsOnly");
                    break;
                case jedja.qelav:
                    writer.WriteValue("PreviewOnly");
                    break;
                default:
                    throw new ArgumentOutOfRangeException("value", bhyyi.koaov("Argument value '{0}' is out of range of valid values.", value));
            }
        }

        /// <summary>
        /// Mirrors WriteValue, so jedja.qrdgb returns "StatisticsOnly", and the same values are
        /// rejected.
        /// </summary>
        public static string ToValueString(jedja value)
        {
            switch (value)
            {
                case jedja.qrdgb:
                    return "StatisticsOnly";
                case jedja.qelav:
                    return "PreviewOnly";
                default:
                    throw new ArgumentOutOfRangeException("value", bhyyi.koaov("Argument value '{0}' is out of range of valid values.", value));
            }
        }
    }
}
