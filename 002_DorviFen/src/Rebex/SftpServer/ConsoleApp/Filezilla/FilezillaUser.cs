/*
 * Parses FileZilla user elements and converts each one into a runtime user. FromXmlList first
 * reads every user element as a VirtualFilezillaUser, then reads them again as FilezillaUser,
 * linking each to the entry named by its Authinfo value. ToRuntimeUser turns the stored hex
 * password into a SHA-512 hasher and merges the user's own path mappings with those inherited
 * through Authinfo.
 */
using System.Text;
using System.Xml.Linq;
using System.Xml.XPath;

using Rebex.SftpServer.Config.RuntimeConfig;

namespace Rebex.SftpServer.ConsoleApp.Filezilla;

public class FilezillaUser {
  public bool                    Active     { get; set; }
  public VirtualFilezillaUser?   Authinfo   { get; set; }
  public required string         UserName   { get; set; }
  public string?                 Password   { get; set; }
  public IList<FilezillaGroupMapping>? GroupMappings { get; set; }
  public string?                 Salt       { get; set; }

  public GroupedFilezillaUsers ToRuntimeUser() {
    ArgumentNullException.ThrowIfNull(GroupMappings);
    ArgumentNullException.ThrowIfNull(Password);
    // 128 hex characters are the 64 bytes of a SHA-512 digest; the pairs are parsed below, so
    // "ab..." starts with byte 0xAB.
    if (this.Password.Length != 128) {
      throw new NotSupportedException("Timing-safe comparison of non-SHA512 passwords is currently unsupported. Sorry.");
    }
    var passwordBytes = Enumerable
      .Range(0, this.Password.Length / 2)
      .Select(i=>byte.Parse(this.Password.Substring(i*2,2), System.Globalization.NumberStyles.HexNumber))
      .ToArray();
    // Inherited mappings have "{user}" replaced by this user's name, while the user's own mappings
    // are kept verbatim.
    var authGroupMappings = (this.Authinfo is { } info) ? info.GroupMappings.SelectMany(x => x.ToPathMapping(UserName, true)) : Enumerable.Empty<PathMapping>();
    var users = GroupMappings.SelectMany(group => group.ToPathMapping(UserName, false));
    // Distinct keeps the first mapping per virtual path, and the user's own mappings come first,
    // so they win over an inherited mapping for the same path.
    return new GroupedFilezillaUsers(UserName) {
      Sha512Hash   = new DebuggableHasher(passwordBytes, Rebex.Security.Cryptography.HashingAlgorithmId.SHA512, Encoding.ASCII.GetBytes(this.Salt), Rebex.SftpServer.Config.SaltOrder.HashThenSalt),
      PathMappings = users.Concat(authGroupMappings).Distinct(PathMappingVirtualPathComparder.Instance).ToList()
    };
  }

  /// <summary>
  /// SingleOrDefault leaves Authinfo null when no entry has that name and throws if several do.
  /// </summary>
  public static FilezillaUser FromXml(XElement el, VirtualFilezillaUser[] authinfos) {
    var authinfo_name   = el.GetStringValue("Authinfo");
    var userName = el.Attribute("Name")?.Value ?? throw new ArgumentException("Missing 'name' attribute on user!");
    return new FilezillaUser {
      UserName     = userName,
      Active   = el.GetBooleanFromStr("User", null),
      Password     = el.GetStringValue("Pass"),
      Salt         = el.GetStringValue("Salt"),
      Authinfo = authinfos.SingleOrDefault(u => u.UserName == authinfo_name),
      GroupMappings = el.XPathSelectElements("Mapping").Select(FilezillaGroupMapping.FromXml).ToList()
    };
  }

  public static FilezillaUser[] FromXmlList(XDocument doc) {
    var infos = VirtualFilezillaUser.FromXmlList(doc);
    return doc
          .XPathSelectElements("/FileZillaServer/Users/User")
          .Select(el => FromXml(el, infos))
          .ToArray();
  }

  /// <summary>
  /// Treats mappings as equal when their virtual paths match ordinally, the same value its hash
  /// code is built from.
  /// </summary>
  private class PathMappingVirtualPathComparder : IEqualityComparer<PathMapping> {
    public static PathMappingVirtualPathComparder Instance { get; } = new PathMappingVirtualPathComparder();

    public bool Equals(PathMapping? x, PathMapping? y) => string.Equals(x?.VirtualPath, y?.VirtualPath, StringComparison.Ordinal);

    public int GetHashCode(PathMapping obj) => obj.VirtualPath.GetHashCode();
  }
}
