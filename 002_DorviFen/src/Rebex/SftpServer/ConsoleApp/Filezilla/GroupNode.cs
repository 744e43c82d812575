/*
 * Builds importable user aliases from Filezilla user entries. ExtractGroups reads the named groups
 * first, then parses each entry and attaches the group it names. GetAlias merges the entry's own
 * permission paths with its group's, and turns the stored hex hash and salt into a salted SHA-512
 * password.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Xml.Linq;
using System.Xml.XPath;
using JetBrains.Annotations;
using Rebex.Security.Cryptography;
using Rebex.SftpServer.Config;
using Rebex.SftpServer.Config.RuntimeConfig;

namespace Rebex.SftpServer.ConsoleApp.Filezilla
{
  [PublicAPI]
  public class GroupNode
  {
    public string Name { get; set; } = null!;
    public bool IncludeUsers { get; set; }
    public FilezillaGroup? Group { get; set; }
    public string PasswordHashHex { get; set; } = null!;
    public string Salt { get; set; } = null!;
    public IList<GroupUserNode> Paths { get; set; } = null!;

    public PsftpUserAlias GetAlias()
    {
      var groupMappings = Group != null
        ? Group.Paths.SelectMany(gp => gp.BuildMapping(Name, true))
        : Enumerable.Empty<PathMapping>();
      var userMappings = Paths.SelectMany(up => up.BuildMapping(Name, false));

      // 128 hex characters encode the 64 bytes of a SHA-512 digest, so any other length is
      // rejected.
      if (PasswordHashHex.Length != 128)
      {
        throw new NotSupportedException("");
      }

      // Each pair of hex digits becomes one byte, so "0aff" yields 0x0A, 0xFF.
      var hash = Enumerable.Range(0, PasswordHashHex.Length / 2)
        .Select(i => byte.Parse(PasswordHashHex.Substring(i * 2, 2), NumberStyles.HexNumber))
        .ToArray();

      // User mappings come first and Distinct keeps the first mapping per virtual path, so an
      // entry's own mapping of a path overrides a group mapping of the same path.
      return new PsftpUserAlias(Name)
      {
        Password = new SaltedPasswordHash(hash, HashingAlgorithmId.SHA512, Encoding.ASCII.GetBytes(Salt), SaltOrder.PasswordThenSalt),
        PhysicalMapping = userMappings.Concat(groupMappings).Distinct(VirtualPathComparer.Instance).ToList()
      };
    }

    public static GroupNode[] ExtractGroups(XDocument document)
    {
      var groups = FilezillaGroup.ExtractGroups(document);
      return document.XPathSelectElements(@"Settings/Groups/Group").Select(n => Create(n, groups)).ToArray();
    }

    private static GroupNode Create(XElement node, FilezillaGroup[] groups)
    {
      var groupName = node.ReadString("");
      // A missing Name throws ArgumentException and a missing Bypass element throws
      // KeyNotFoundException; SingleOrDefault leaves Group null when no group name matches.
      var result = new GroupNode
      {
        Name = node.Attribute("Name")?.Value ?? throw new ArgumentException(""),
        IncludeUsers = node.XPathExistsWithValue("Bypass"),
        PasswordHashHex = node.ReadString("Pass")!,
        Salt = node.ReadString("Salt")!,
        Group = groups.SingleOrDefault(g => g.Name == groupName),
        Paths = node
          .XPathSelectElements("Permissions/Permission")
          .Select(GroupUserNode.Create)
          .ToList()
      };

      return result;
    }

    private class VirtualPathComparer : IEqualityComparer<PathMapping>
    {
      public static VirtualPathComparer Instance { get; } = new VirtualPathComparer();

      /// <summary>
      /// Mappings are equal when their virtual paths match ordinally, so case counts; the hash code
      /// also uses only the path to stay consistent with this.
      /// </summary>
      public bool Equals(PathMapping? x, PathMapping? y) => string.Equals(x?.VirtualPath, y?.VirtualPath, StringComparison.Ordinal);

      public int GetHashCode(PathMapping obj) => obj.VirtualPath.GetHashCode();
    }
  }
}
