/*
 * Maps the two ivdyq values to fixed folder-type names. Write emits the name through an XmlWriter,
 * and ToText returns it.
 */
using System.Xml;

namespace sfpmj
{
    internal class SharingFolderTypeSerializer
    {
        public static void Write(XmlWriter writer, ivdyq value)
        {
            switch (value)
            {
                case ivdyq.mpjsy:
                    writer.WriteValue("Calendar"); break;
                case ivdyq.kpooa:
                    // "Contacts" is also emitted by ItemKindSerializer and
                    // ResolveNamesScopeSerializer.
                    writer.WriteValue("Contacts"); break;
                default:
                    // Any other value throws with nothing written.
                    throw new System.ArgumentOutOfRangeException("value", njxjd.gdgwo("Argument value '{0}' is out of range of valid values.", value));
            }
        }
        public static string ToText(ivdyq value)
        {
            switch (value)
            {
                case ivdyq.mpjsy:
                    return "Calendar";
                case ivdyq.kpooa:
                    return "Contacts";
                default:
                    throw new System.ArgumentOutOfRangeException("value", njxjd.gdgwo("Argument value '{0}' is out of range of valid values.", value));
            }
        }
    }
}
