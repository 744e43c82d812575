/*
 * Maps the four ResolveNamesScope values to their XML spellings, either writing into an XmlWriter
 * or returning a string. The two switches repeat one table and must change together.
 */
namespace Ews.Serialization {
    using System;
    using System.Xml;

    internal class ResolveNamesScopeSerializer {
        public static void Write(XmlWriter writer, ResolveNamesScope value) {
            // Word order matters here: ActiveDirectoryContacts and ContactsActiveDirectory are
            // separate values with separate strings, so each case must keep its own literal.
            switch (value) {
                case ResolveNamesScope.ActiveDirectory:
                    writer.WriteValue("ActiveDirectory");
                    return;
                case ResolveNamesScope.ActiveDirectoryContacts:
                    writer.WriteValue("ActiveDirectoryContacts");
                    return;
                case ResolveNamesScope.Contacts:
                    writer.WriteValue("Contacts");
                    return;
                case ResolveNamesScope.ContactsActiveDirectory:
                    writer.WriteValue("ContactsActiveDirectory");
                    return;
                // Any value not matched, such as a cast integer, throws before anything is
                // written.
                default:
                    throw new ArgumentOutOfRangeException("value", StringHelper.Format("Argument value '{0}' is out of range of valid values.",((ResolveNamesScope) (value))));;
            }
        }

        public static string ToXmlString(ResolveNamesScope value) {
            switch (value) {
                case ResolveNamesScope.ActiveDirectory:
                    return "ActiveDirectory";
                case ResolveNamesScope.ActiveDirectoryContacts:
                    return "ActiveDirectoryContacts";
                case ResolveNamesScope.Contacts:
                    return "Contacts";
                case ResolveNamesScope.ContactsActiveDirectory:
                    return "ContactsActiveDirectory";
                // Unmatched values throw with the rejected value embedded in the message.
                default:
                    throw new ArgumentOutOfRangeException("value", StringHelper.Format("Argument value '{0}' is out of range of valid values.",((ResolveNamesScope) (value))));;
            }
        }
    }
}
