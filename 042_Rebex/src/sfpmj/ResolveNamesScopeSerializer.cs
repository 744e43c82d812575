/*
 * Maps the four ziwme values to fixed scope names. Write emits the name through an XmlWriter, and
 * ToText returns it. Both switches list identical pairs.
 */
using System.Xml;

namespace sfpmj
{
    internal class ResolveNamesScopeSerializer
    {
        public static void Write(XmlWriter writer, ziwme value)
        {
            switch (value)
            {
                case ziwme.vpvuj:
                    writer.WriteValue("ActiveDirectory"); break;
                case ziwme.fcvxd:
                    // "ActiveDirectoryContacts" and "ContactsActiveDirectory" differ only in word
                    // order, so swapping the cases for fcvxd and yzdiq would change the output
                    // while still compiling.
                    writer.WriteValue("ActiveDirectoryContacts"); break;
                case ziwme.dbnyk:
                    writer.WriteValue("Contacts"); break;
                case ziwme.yzdiq:
                    writer.WriteValue("ContactsActiveDirectory"); break;
                default:
                    // Any unlisted value throws with nothing written.
                    throw new System.ArgumentOutOfRangeException("value", njxjd.gdgwo("Argument value '{0}' is out of range of valid values.", value));
            }
        }
        public static string ToText(ziwme value)
        {
            switch (value)
            {
                case ziwme.vpvuj:
                    return "ActiveDirectory";
                case ziwme.fcvxd:
                    return "ActiveDirectoryContacts";
                case ziwme.dbnyk:
                    return "Contacts";
                case ziwme.yzdiq:
                    return "ContactsActiveDirectory";
                default:
                    throw new System.ArgumentOutOfRangeException("value", njxjd.gdgwo("Argument value '{0}' is out of range of valid values.", value));
            }
        }
    }
}
