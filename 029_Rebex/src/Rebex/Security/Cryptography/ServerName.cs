/*
 * A value type pairing a non-empty server name string with its name type, which defaults to the
 * host-name type when only a string is given. Implicit conversions go both ways with string.
 * Converting to string throws for a default instance. Converting from string runs the validating
 * constructor, so a null or empty string throws ArgumentException.
 */
using System;
using ServerNameType = global::swhhl.ServerNameType;

namespace Rebex.Security.Cryptography
{
    /// <summary>
    ///     Represents a single server name conveyed in <see cref="ServerNameExtension" />.
    /// </summary>
    internal struct ServerName : IEquatable<ServerName>
    {
        /// <summary>
        ///     Creates a server name of the specified type.
        /// </summary>
        public ServerName(string name, ServerNameType nameType)
        {
            // Assigning default first sets every field so the getter-only NameType can be
            // assigned; a default instance has HasValue false and a null Name.
            this = default(ServerName);
            if (string.IsNullOrEmpty(name))
                throw new ArgumentException(nameof(name));

            NameType = nameType;
            Name = name;
            HasValue = true;
        }

        /// <summary>
        ///     Creates a host name.
        /// </summary>
        public ServerName(string name) : this(name, ServerNameType.HostName)
        {
        }

        /// <summary>
        ///     Determines whether this instance is different than <c>default</c>.
        /// </summary>
        public bool HasValue { get; private set; }

        /// <summary>
        ///     The name.
        /// </summary>
        public string Name { get; private set; }

        /// <summary>
        ///     Length of the name.
        /// </summary>
        public int Length => Name.Length;

        /// <summary>
        ///     Type of the name.
        /// </summary>
        public ServerNameType NameType { get; }

        /// <summary>
        /// A default instance has a null Name, so the conversion refuses it.
        /// </summary>
        public static implicit operator string(ServerName serverName)
        {
            if (!serverName.HasValue)
                throw new ArgumentException(nameof(serverName));

            return serverName.Name;
        }

        public static implicit operator ServerName(string serverName)
        {
            return new ServerName(serverName);
        }

        /// <inheritdoc />
        public bool Equals(ServerName other)
        {
            // NameType is left out of equality, so the same name with different types compares
            // equal.
            return HasValue == other.HasValue && string.Equals(Name, other.Name);
        }

        /// <inheritdoc />
        public override bool Equals(object obj)
        {
            if (ReferenceEquals(null, obj)) return false;
            return obj is ServerName && Equals((ServerName) obj);
        }

        /// <inheritdoc />
        public override int GetHashCode()
        {
            unchecked
            {
                // A null Name, as in a default instance, contributes 0 to the hash.
                return (HasValue.GetHashCode() * 397) ^ (Name != null ? Name.GetHashCode() : 0);
            }
        }

        /// <inheritdoc />
        public override string ToString()
        {
            // Returns null for a default instance.
            return Name;
        }
    }
}
