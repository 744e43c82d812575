using System.Globalization;
using System.Text;
using System.Xml.Linq;
using System.Xml.XPath;

namespace qdhhk;

/// <summary>
///     Virtual root mapping.
/// </summary>
public class VirtualRoot
{
    #region Properties and constructors
    /// <summary>
    ///     Gets or sets a value indicating whether local file system permissions grant full control to mapped folders to all users.
    /// </summary>
    public bool GrantLocalFileSystemPermissions { get; set; }

    /// <summary>
    ///     Gets or sets an object describing authentication and authorization rules assigned to the current mapping.
    /// </summary>
    public jbfaj? User { get; set; }

    /// <summary>
    ///     Bottom-level of the virtual file system.
    /// </summary>
    public required string VirtualPath { get; set; }

    /// <summary>
    /// Gets or sets hex representation of the salt used to hash passwords.
    /// </summary>
    public string? Salt { get; set; }

    /// <summary>
    ///     Gets or sets a list of <see cref="nlczv">directory mappings</see>.
    /// </summary>
    public IList<nlczv>? Directories { get; set; }

    /// <summary>
    /// Gets or sets the static salt used to salt the password once - used also by print-config-file and save-config-file commands.
    /// </summary>
    public string? StaticSalt { get; set; }
    #endregion

    #region Runtime configuration
    /// <summary>
    ///     Returns the runtime configuration prepared for the SFTP server service to use.
    /// </summary>
    public iukro GetRuntimeConfig()
    {
        // Both the directory list and the salt must be present; a missing one fails here before
        // any runtime settings are built.
        ArgumentNullException.ThrowIfNull(Directories);
        ArgumentNullException.ThrowIfNull(Salt, "salt");

        // The salt is hex text, two digits per byte, so 128 digits give a 64-byte salt, which
        // matches the SHA-512 output length.
        if (Salt.Length != 128)
        {
            // Any other length is rejected outright rather than padded or truncated, so a short
            // salt never silently weakens hashing.
            throw new NotSupportedException("Only a salt of 128 hexadecimal digits is supported.");
        }

        // The configuration itself.
        return new iukro(VirtualPath)
        {
            // Password hashing settings.
            aoyjq = new nhrws(
                Enumerable.Range(0, Salt.Length / 2).Select(GetSaltByte).ToArray(),
                Rebex.Security.Cryptography.HashingAlgorithmId.SHA512,
                Encoding.ASCII.GetBytes(StaticSalt ?? string.Empty),
                Rebex.SftpServer.Config.SaltOrder.SaltThenPassword),

            // List of virtual paths mapped to local drives.
            gffnl = Directories.SelectMany(MapDirectory)
                .Concat(User != null
                    ? User.ukgbi.SelectMany(MapUserDirectory)
                    : Enumerable.Empty<Rebex.SftpServer.Config.RuntimeConfig.PathMapping>())
                .Distinct(PathMappingComparer.Instance)
                .ToList()
        };
    }
    #endregion

    #region Deserialization
    /// <summary>
    /// A missing user element leaves userName null, and SingleOrDefault then matches only a user
    /// whose name is also null. Two users with the same name make SingleOrDefault throw.
    /// </summary>
    private static VirtualRoot FromXml(XElement element, jbfaj[] users)
    {
        var userName = XmlHelper.GetString(element, "user");

        // Unlike the other settings, virtualPath is read as an attribute of the vRoot element
        // rather than as a child element.
        string virtualPath = element.Attribute("virtualPath")?.Value
            ?? throw new ArgumentException("The 'virtualPath' attribute is required");

        // GetBoolean is called without a default, so a vRoot lacking
        // grantLocalFileSystemPermissions throws KeyNotFoundException.
        VirtualRoot root = new VirtualRoot
        {
            VirtualPath = virtualPath,
            GrantLocalFileSystemPermissions = XmlHelper.GetBoolean(element, "grantLocalFileSystemPermissions"),
            Salt = XmlHelper.GetString(element, "salt"),
            StaticSalt = XmlHelper.GetString(element, "staticSalt"),
            User = users.SingleOrDefault(y => y.ckyyt == userName),
            Directories = element.XPathSelectElements("directory").Select(nlczv.cdloz).ToList()
        };

        return root;
    }

    /// <summary>
    /// Converts an xml representation to objects.
    /// </summary>
    /// <param name="doc"></param>
    /// <returns></returns>
    public static VirtualRoot[] FromXmlDocument(XDocument doc)
    {
        // Users are parsed once for the whole document and shared by every vRoot, so each root can
        // only reference users defined in the same file.
        var users = jbfaj.ojqiy(doc);

        // Each vRoot under any virtualFileSystem element becomes one root; an empty document
        // yields an empty array.
        return doc.XPathSelectElements("//virtualFileSystem/vRoot")
            .Select(y => VirtualRoot.FromXml(y, users))
            .ToArray();
    }
    #endregion

    #region Helper implementations
    /// <summary>
    /// User-owned directories pass true to qgvtp, while plain directories below pass false; this is
    /// the only difference between the two mappers.
    /// </summary>
    private IEnumerable<Rebex.SftpServer.Config.RuntimeConfig.PathMapping> MapUserDirectory(nlczv y)
        => y.qgvtp(VirtualPath, true);

    private IEnumerable<Rebex.SftpServer.Config.RuntimeConfig.PathMapping> MapDirectory(nlczv y)
        => y.qgvtp(VirtualPath, false);

    /// <summary>
    /// Reads the i-th pair of hex digits; for example, with a salt starting "0aff", i = 1 reads
    /// "ff" and gives 255. Digits that are not hex throw FormatException.
    /// </summary>
    private byte GetSaltByte(int i)
        => byte.Parse(Salt!.Substring(i * 2, 2), NumberStyles.HexNumber);

    /// <summary>
    /// Helper service for path mapping equality checks using virtual paths as primary key.
    /// </summary>
    private class PathMappingComparer : IEqualityComparer<Rebex.SftpServer.Config.RuntimeConfig.PathMapping>
    {
        private static readonly PathMappingComparer instance = new PathMappingComparer();

        /// <summary>
        /// Two null mappings, or two mappings with null virtual paths, compare equal.
        /// </summary>
        public bool Equals(Rebex.SftpServer.Config.RuntimeConfig.PathMapping? x, Rebex.SftpServer.Config.RuntimeConfig.PathMapping? y)
        {
            return string.Equals(x?.VirtualPath, y?.VirtualPath, StringComparison.Ordinal);
        }

        /// <summary>
        /// Distinct keeps the first mapping for each virtual path, so directory mappings take
        /// precedence over user mappings with the same path. Equality is ordinal, so paths that
        /// differ only in case are kept as separate entries.
        /// </summary>
        public int GetHashCode(Rebex.SftpServer.Config.RuntimeConfig.PathMapping obj)
        {
            // Virtual path is used as the unique identifier.
            return obj.VirtualPath.GetHashCode();
        }

        /// <summary>
        ///	Gets the shared <see cref="PathMappingComparer" /> instance.
        /// </summary>
        /// <value>
        ///	The shared <see cref="PathMappingComparer" /> instance.
        /// </value>
        public static VirtualRoot.PathMappingComparer Instance => instance;
    }
    #endregion
}
