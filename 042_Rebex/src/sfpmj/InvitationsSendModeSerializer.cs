/*
 * Gives each of the three zdzvv values a fixed send-mode name. Write sends the name into an
 * XmlWriter as text, and ToText returns it. The two switches hold the same three pairs and must
 * change together.
 */
using System.Xml;

namespace sfpmj
{
    internal class InvitationsSendModeSerializer
    {
        public static void Write(XmlWriter writer, zdzvv value)
        {
            switch (value)
            {
                case zdzvv.ldzsj:
                    writer.WriteValue("SendToNone"); break;
                case zdzvv.zcmoe:
                    writer.WriteValue("SendOnlyToAll"); break;
                case zdzvv.cxruc:
                    writer.WriteValue("SendToAllAndSaveCopy"); break;
                default:
                    // A value outside the three cases throws here, and the writer has received
                    // nothing from this call.
                    throw new System.ArgumentOutOfRangeException("value", njxjd.gdgwo("Argument value '{0}' is out of range of valid values.", value));
            }
        }
        public static string ToText(zdzvv value)
        {
            switch (value)
            {
                case zdzvv.ldzsj:
                    return "SendToNone";
                case zdzvv.zcmoe:
                    return "SendOnlyToAll";
                case zdzvv.cxruc:
                    return "SendToAllAndSaveCopy";
                default:
                    throw new System.ArgumentOutOfRangeException("value", njxjd.gdgwo("Argument value '{0}' is out of range of valid values.", value));
            }
        }
    }
}
