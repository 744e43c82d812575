/*
 * Accepts exactly one member of jhuyc, igmsb, which both methods turn into RightsProtectMessage.
 * Every other value of the type throws ArgumentOutOfRangeException.
 */
using System;
namespace alvodor
{
    using System.Xml;
    using System.CodeDom.Compiler;
    class RightsActionSerializer
    {
        /// <summary>
        /// Writes that single token at the writer's current position, or throws without writing.
        /// </summary>
        public static void WriteValue(XmlWriter writer, jhuyc value)
        {
            switch (value)
            {
                case jhuyc.igmsb:
                    writer.WriteValue("RightsProtectMessage");
                    break;
                default:
                    throw new ArgumentOutOfRangeException("value", bhyyi.koaov("Argument value '{0}' is out of range of valid values.", value));
            }
        }

        /// <summary>
        /// Returns "RightsProtectMessage" for jhuyc.igmsb and rejects everything else, just as
        /// WriteValue does.
        /// </summary>
        public static string ToValueString(jhuyc value)
        {
            switch (value)
            {
                case jhuyc.igmsb:
                    return "RightsProtectMessage";
                default:
                    throw new ArgumentOutOfRangeException("value", bhyyi.koaov("Argument value '{0}' is out of range of valid values.", value));
            }
        }
    }
}
