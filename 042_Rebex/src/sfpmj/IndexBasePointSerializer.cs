/*
 * Maps the two mrren values to the fixed names "Beginning" and "End". Write emits the name through
 * an XmlWriter, and ToText returns it. Both switches must stay in step.
 */
using System.Xml;

namespace sfpmj
{
    internal class IndexBasePointSerializer
    {
        public static void Write(XmlWriter writer, mrren value)
        {
            switch (value)
            {
                case mrren.elpfh:
                    writer.WriteValue("Beginning"); break;
                case mrren.bqxxg:
                    writer.WriteValue("End"); break;
                default:
                    // Any value other than elpfh or bqxxg throws before the writer is touched, so
                    // the output is left unchanged.
                    throw new System.ArgumentOutOfRangeException("value", njxjd.gdgwo("Argument value '{0}' is out of range of valid values.", value));
            }
        }
        public static string ToText(mrren value)
        {
            switch (value)
            {
                case mrren.elpfh:
                    return "Beginning";
                case mrren.bqxxg:
                    return "End";
                default:
                    throw new System.ArgumentOutOfRangeException("value", njxjd.gdgwo("Argument value '{0}' is out of range of valid values.", value));
            }
        }
    }
}
