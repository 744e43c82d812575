using Rebex.Net;
using System;
using System.Linq;

namespace mytju
{
    /// <summary>
    /// Helper structure representing extension containing named groups.
    /// </summary>
    internal struct SupportedGroupsExtension : IEquatable<SupportedGroupsExtension>
    {
        /// <summary>
        /// Apply new extension containing supported named group to builder.
        /// </summary>
        /// <returns>An extension value that can be inserted into the extension builder.</returns>
        public uzjjj ToExtension()
        {
            if (!this.IsInitialized)
            {
                lgvhx.lbobt<SupportedGroupsExtension>();
            }
            txedd<vnjgp> groups = this.Groups;
            // The count is cast to ushort before it is doubled. For example, 3 groups give 6 list
            // bytes and 8 data bytes.
            int groupsLength = (ushort)groups.qkqxh * 2;
            // The outer length takes in the inner 2-byte list length. If there are over 32766
            // groups, the sum wraps in the ushort cast.
            ushort dataLength = (ushort)(groupsLength + 2);
            return new ghovv<SupportedGroupsExtension>(rofdf.oqtqq, this, output =>
            {
                output.ketel(dataLength);
                output.ketel((ushort)groupsLength);
                // Each group goes out as two bytes, in list order. Equality depends on that order
                // as well.
                groups.xpnpv(x => output.ketel((ushort)x));
            }, dataLength);
        }

        /// <summary>
        /// Equality operator.
        /// </summary>
        /// <param name="other">An object to compare to this instance.</param>
        /// <returns><see langword="true"/> if both instances are the same; otherwise <see langword="false"/>.</returns>
        public bool Equals(SupportedGroupsExtension other)
        {
            return this.Groups.Equals(other.Groups);
        }

        /// <inheritdoc/>
        public override bool Equals(object? obj)
        {
            if (obj == null)
            {
                return false;
            }
            if (obj is SupportedGroupsExtension)
            {
                return this.Equals((SupportedGroupsExtension)obj);
            }
            return false;
        }

        /// <inheritdoc/>
        public override int GetHashCode()
        {
            return this.Groups.GetHashCode();
        }

        /// <summary>
        /// Implicit conversation operator to <see cref="uzjjj"/>.
        /// </summary>
        /// <param name="namedGroupExtension"><see cref="SupportedGroupsExtension"/> to convert.</param>
        public static implicit operator uzjjj(SupportedGroupsExtension namedGroupExtension)
        {
            return namedGroupExtension.ToExtension();
        }

        /// <summary>
        /// Explicit conversation operator to <see cref="SupportedGroupsExtension"/>.
        /// </summary>
        /// <param name="extension"><see cref="uzjjj"/> to convert.</param>
        public static explicit operator SupportedGroupsExtension(uzjjj @extension)
        {
            return Parse(@extension);
        }

        /// <summary>
        /// Parses <see cref="SupportedGroupsExtension"/> from <see cref="uzjjj"/>.
        /// </summary>
        /// <param name="extension"><see cref="uzjjj"/> to parse.</param>
        private static SupportedGroupsExtension Parse(uzjjj extension)
        {
            // The wrong type throws InvalidCastException. The explicit operator passes this on.
            if (extension.tbazy != rofdf.oqtqq)
            {
                throw new InvalidCastException();
            }
            txedd<byte> data = extension.hapcz;
            vnjgp[] supportedNamedGroups;
            using (lyjiw reader = lobxe.rlqbm.gwgjq(data))
            {
                ushort dataLength = reader.vkxow();
                // The outer length only has to reach the minimum. It is not matched against the
                // inner length.
                if (dataLength < MinGroupsLength)
                {
                    throw new cbhjk(fs.gh(58955));
                }
                ushort groupsLength = reader.vkxow();
                // An empty list, an odd byte count, or a partial group is refused before count is
                // worked out.
                if (groupsLength < MinGroupsLength || groupsLength > MaxGroupsLength || IsOdd(groupsLength))
                {
                    throw new cbhjk(fs.gh(58955));
                }
                // For example, a list of 8 bytes gives 4 groups.
                int count = groupsLength / 2;
                supportedNamedGroups = ztsge.hknop<vnjgp>(reader, ReadGroup, count);
                // Trailing bytes after the list are treated as malformed.
                if (!ztsge.ekapr(reader))
                {
                    throw new cbhjk(fs.gh(58955));
                }
            }
            return new SupportedGroupsExtension((txedd<vnjgp>)supportedNamedGroups);
        }

        /// <summary>
        /// Reads a single named group.
        /// </summary>
        private static vnjgp ReadGroup(lyjiw reader)
        {
            return (vnjgp)reader.vkxow();
        }

        /// <summary>
        /// The parser delegate.
        /// </summary>
        [wbgkc]
        private static Func<uzjjj, SupportedGroupsExtension> parser = new Func<uzjjj, SupportedGroupsExtension>(Parse);

        /// <summary>
        /// Minimal length of SupportedNamedGroups vector.
        /// </summary>
        public const int MinGroupsLength = 2;

        /// <summary>
        /// Maximal length of SupportedNamedGroups vector.
        /// </summary>
        public const int MaxGroupsLength = 65535;

        /// <summary>
        /// Whether the instance is initialized.
        /// </summary>
        [wbgkc]
        private bool isInitialized;

        /// <summary>
        /// List of supported named groups.
        /// </summary>
        [wbgkc]
        private txedd<vnjgp> groups;

        /// <summary>
        /// Whether the instance is initialized.
        /// </summary>
        public bool IsInitialized
        {
            get
            {
                return this.isInitialized;
            }
        }

        /// <summary>
        /// List of supported named groups.
        /// </summary>
        public txedd<vnjgp> Groups
        {
            get
            {
                return this.groups;
            }
        }

        /// <summary>
        /// The parser delegate.
        /// </summary>
        /// <returns>Parse <see cref="SupportedGroupsExtension"/> from <see cref="uzjjj"/>.</returns>
        public static Func<uzjjj, SupportedGroupsExtension> Parser
        {
            get
            {
                return parser;
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="SupportedGroupsExtension"/> struct.
        /// </summary>
        /// <param name="list">List of supported named groups.</param>
        public SupportedGroupsExtension(txedd<vnjgp> list)
        {
            // An empty list passes here, even though Parse would refuse one. ToExtension would
            // then write a zero-length list.
            if (list.vbrqz)
            {
                throw new ArgumentNullException(fs.gh(52902));
            }
            this.groups = list;
            this.isInitialized = true;
        }

        /// <summary>
        /// Whether the given length is odd.
        /// </summary>
        private static bool IsOdd(ushort value)
        {
            return value % 2 != 0;
        }
    }
}
