/*
 * Maps "Shallow" and "Deep" to SearchFolderTraversalType. Any other string, including different
 * casing or null, throws an InvalidOperationException that names the value.
 */
using System;
using System.Xml.Serialization;

namespace Rebex.Ews.Serialization
{
    internal class SearchFolderTraversalTypeParser
    {
        public static SearchFolderTraversalType Parse(string p0) { switch (p0) { case "Shallow": return SearchFolderTraversalType.Shallow; case "Deep": return SearchFolderTraversalType.Deep; } throw new System.InvalidOperationException(StringFormatter.Format("Could not parse string enum value \'{0}\' to enum type \'SearchFolderTraversalType\'.", p0)); }
    }
}
