/*
 * Builds users from the people section of a FileZilla XML document and converts each one into a
 * server UserConfig. FromXDocument parses the groups first, so each user can be linked to its
 * group by name. ToUserConfig then merges the user's own path mappings with the group's, and turns
 * the stored hex password into a salted SHA-512 hash.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using System.Xml.XPath;
using Rebex.Security.Cryptography;
using Rebex.SftpServer.Config;
using PathMapping = Rebex.SftpServer.Config.RuntimeConfig.PathMapping;

namespace dorvifen.Filezilla;

public class FzUser
{
    public bool Enabled { get; set; }

    public FzMapping? GlobalMapping { get; set; }

    public required string Name { get; set; }

    public string? Password { get; set; }

    public IList<FzDirectoryPermission>? Permissions { get; set; }

    public string? Salt { get; set; }

    /// <summary>
    /// FzUserをUserConfigに変換する
    /// </summary>
    public UserConfig ToUserConfig()
    {
        ArgumentNullException.ThrowIfNull(Permissions);
        ArgumentNullException.ThrowIfNull(Password);

        var globalMappings = GlobalMapping != null
            ? GlobalMapping.Paths.SelectMany(x => x.ToPathMappings(Name, true))
            : Enumerable.Empty<PathMapping>();
        var userMappings = Permissions.SelectMany(x => x.ToPathMappings(Name, false));
        
        // The hex string must encode exactly 64 bytes, the SHA-512 digest size. Each pair of
        // characters is parsed in turn, so "0aff" gives 0x0A, 0xFF.
        if (Password.Length != 128)
            throw new NotSupportedException("パスワードの長さが違います。");
        
        var passwordHash = Enumerable.Range(0, Password.Length / 2)
            .Select(i => byte.Parse(Password.Substring(i * 2, 2),
                System.Globalization.NumberStyles.HexNumber)).ToArray();

        // User mappings come first, so when a group mapping has the same virtual path, Distinct
        // keeps the user's own entry.
        return new UserConfig(Name)
        {
            Password = new HashedPassword(passwordHash, HashingAlgorithmId.SHA512, System.Text.Encoding.ASCII.GetBytes(Salt),
                SaltOrder.Prefix),
            PathMappings = userMappings.Concat(globalMappings).Distinct(PathMappingEqualityComparer.Default).ToList()
        };
    }

    private static FzUser FromXElement(XElement element, FzMapping[] groups)
    {
        var groupName = element.FindStringByName("Group");
        // A missing or unknown group leaves GlobalMapping null, and two groups with the same name
        // make SingleOrDefault throw.
        return new FzUser
        {
            Name = element.Attribute("Name")?.Value ?? throw new ArgumentException("Attribute \"Name\" is required for a user."),
            Enabled = element.TryFindByNameThenNumber("Enabled"),
            Password = element.FindStringByName("Password"),
            Salt = element.FindStringByName("Salt"),
            GlobalMapping = groups.SingleOrDefault(x => x.Name == groupName),
            Permissions = element.XPathSelectElements("mapping").Select(FzDirectoryPermission.FromXElement).ToList(),
        };
    }

    public static FzUser[] FromXDocument(XDocument document)
    {
        var groups = FzMapping.FromXDocument(document);
        return document.XPathSelectElements("*/people/user").Select(x => FromXElement(x, groups)).ToArray();
    }

    /// <summary>
    /// Treats two mappings as equal when their virtual paths match exactly, ignoring physical path
    /// and rights. The hash uses the same string, so equal keys hash alike.
    /// </summary>
    private class PathMappingEqualityComparer : IEqualityComparer<PathMapping>
    {
        public static PathMappingEqualityComparer Default { get; } = new();

        public bool Equals(PathMapping? x, PathMapping? y)
        {
            return string.Equals(x?.VirtualPath, y?.VirtualPath, StringComparison.Ordinal);
        }

        public int GetHashCode(PathMapping obj)
        {
            return obj.VirtualPath.GetHashCode();
        }
    }
}
