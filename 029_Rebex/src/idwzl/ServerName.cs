using System;

namespace idwzl
{
    /// <summary>
    /// Represents a ServerName of SNI, however Tls13 supports no other type than host_name.
    /// </summary>
    internal struct ServerName : IEquatable<ServerName>
    {
        /// <summary>
        /// This field is stored but not used by equality, hashing or ToString.
        /// </summary>
        [oasrs] private ubbtv type;
        private bool isValid;
        private string name;

        /// <summary>
        /// Initializes a new instance of the <see cref="ServerName"/> struct.
        /// </summary>
        /// <param name="name">The name.</param>
        /// <param name="type">The type.</param>
        public ServerName(string name, ubbtv type)
        {
            this = default(ServerName);
            // Null or empty names are rejected, so a valid instance always has a name.
            if (string.IsNullOrEmpty(name)) throw new ArgumentException("name");
            this.type = type;
            this.Name = name;
            this.IsValid = true;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ServerName"/> struct.
        /// </summary>
        /// <param name="name">The name.</param>
        public ServerName(string name) : this(name, ubbtv.htchk) { }

        /// <summary>
        /// Gets a value indicating whether this value is valid ServerName entry.
        /// </summary>
        public bool IsValid { get => isValid; private set => isValid = value; }

        /// <summary>
        /// Gets the name of the server.
        /// </summary>
        public string Name { get => name; private set => name = value; }

        /// <summary>
        /// Returns the length of name.
        /// </summary>
        public int Length => Name.Length;

        /// <summary>
        /// Returns the type of ServerName. Tls13 supports host_name type only.
        /// </summary>
        public ubbtv NameType => type;

        #region operators + methods 

        /// <summary>
        /// Performs an implicit conversion from <see cref="ServerName"/> to <see cref="string" />.
        /// </summary>
        /// <param name="serverName">The server name.</param>
        /// <returns>The resulting <see cref="string" />.</returns>
        public static implicit operator string(ServerName serverName)
        {
            // A default instance fails the conversion instead of producing null.
            if (!serverName.IsValid) throw new ArgumentException("serverName");
            return serverName.Name;
        }

        /// <summary>
        /// Performs an implicit conversion from <see cref="string" /> to <see cref="ServerName"/>.
        /// </summary>
        /// <param name="serverName">The server name.</param>
        /// <returns>The resulting <see cref="ServerName" />.</returns>
        public static implicit operator ServerName(string serverName) => new ServerName(serverName);
        #endregion


        #region Implementation of IEquatable<ServerName>

        /// <inheritdoc />
        public bool Equals(ServerName other) => this.IsValid == other.IsValid && string.Equals(this.Name, other.Name);

        #endregion


        /// <inheritdoc />
        public override bool Equals(object obj) => !ReferenceEquals(null, obj) && obj is ServerName serverName && Equals(serverName);

        /// <inheritdoc />
        public override int GetHashCode() => (this.IsValid.GetHashCode() * 397) ^ (this.Name != null ? this.Name.GetHashCode() : 0);


        /// <summary>
        /// Returns the name string as a string representation.
        /// </summary>
        /// <returns>A <see cref="string"/> that represents the current object.</returns>
        /// <filterpriority>1</filterpriority>
        public override string ToString() => Name;
    }
}
