/*
 * Maps four search-scope strings to emtxj members.
 */
using System;

namespace gnyis
{
    internal class ResolveNamesSearchScopeTypeParser
    {
        public static emtxj Parse(string value)
        {
            switch (value)
            {
                case "ActiveDirectory":
                    return emtxj.vnjwh;
                case "ActiveDirectoryContacts":
                    return emtxj.bbqrk;
                case "Contacts":
                    return emtxj.oyqlf;
                // Word order matters: "ContactsActiveDirectory" returns ghbzg while
                // "ActiveDirectoryContacts" returns bbqrk, because the comparison is on the whole
                // string.
                case "ContactsActiveDirectory":
                    return emtxj.ghbzg;
                default:
                    throw new System.InvalidOperationException(gliwq.golsa("Could not parse string enum value '{0}' to enum type 'ResolveNamesSearchScopeType'.", value));
            }
        }
    }
}
