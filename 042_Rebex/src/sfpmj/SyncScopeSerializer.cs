/*
 * Maps the two kvoew values to fixed scope names. Write sends the name into an XmlWriter, and
 * ToText returns it. Both switches use the same pairs.
 */
using System.Xml;

namespace sfpmj
{
    internal class SyncScopeSerializer
    {
        public static void Write(XmlWriter writer, kvoew value)
        {
            switch (value)
            {
                case kvoew.sokyl:
                    writer.WriteValue("NormalItems"); break;
                case kvoew.ymbze:
                    writer.WriteValue("NormalAndAssociatedItems"); break;
                default:
                    // Any value other than sokyl or ymbze throws here before the writer is
                    // touched, for example an integer cast to kvoew.
                    throw new System.ArgumentOutOfRangeException("value", njxjd.gdgwo("Argument value '{0}' is out of range of valid values.", value));
            }
        }
        public static string ToText(kvoew value)
        {
            switch (value)
            {
                case kvoew.sokyl:
                    return "NormalItems";
                case kvoew.ymbze:
                    return "NormalAndAssociatedItems";
                default:
                    throw new System.ArgumentOutOfRangeException("value", njxjd.gdgwo("Argument value '{0}' is out of range of valid values.", value));
            }
        }
    }
}
