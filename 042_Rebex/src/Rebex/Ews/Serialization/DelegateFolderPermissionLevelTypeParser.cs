/*
 * Maps None, Editor, Reviewer, Author and Custom to DelegateFolderPermissionLevelType. Only these
 * five are accepted; other permission names such as "Owner" or "PublishingEditor" are not in the
 * switch and throw InvalidOperationException.
 */
using System;
using System.Xml.Serialization;

namespace Rebex.Ews.Serialization
{
    internal class DelegateFolderPermissionLevelTypeParser
    {
        public static DelegateFolderPermissionLevelType Parse(string p0) { switch (p0) { case "None": return DelegateFolderPermissionLevelType.None; case "Editor": return DelegateFolderPermissionLevelType.Editor; case "Reviewer": return DelegateFolderPermissionLevelType.Reviewer; case "Author": return DelegateFolderPermissionLevelType.Author; case "Custom": return DelegateFolderPermissionLevelType.Custom; } throw new System.InvalidOperationException(StringFormatter.Format("Could not parse string enum value \'{0}\' to enum type \'DelegateFolderPermissionLevelType\'.", p0)); }
    }
}
