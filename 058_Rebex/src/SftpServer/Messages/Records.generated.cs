using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text;

namespace SftpServer.Messages
{
    /// <summary>
    /// Explicit trusted client certificate mapping.
    /// </summary>
    public sealed partial class TrustedClientCertificateInfo :
        MessageInfo
    {
        /// <summary>
        /// Initializes a new <see cref="TrustedClientCertificateInfo"/>.
        /// </summary>
        /// <param name="certificateData">Client certificate data.</param>
        /// <param name="allowAnyUser">Whether the certificate may be mapped to any user.</param>
        public TrustedClientCertificateInfo(string? certificateData, bool allowAnyUser, ConfigItem originalTextInfo) : base(originalTextInfo)
        {
            CertificateData = certificateData;
            AllowAnyUser = allowAnyUser;
        }

        /// <inheritdoc />
        protected override Type ActualType => typeof(TrustedClientCertificateInfo);

        /// <inheritdoc />
        public string? CertificateData
        {
            get;
            init;
        }

        /// <inheritdoc />
        public bool AllowAnyUser
        {
            get;
            init;
        }

        /// <inheritdoc />
        public override string ToString()
        {
            var sb = new StringBuilder();
            // The label written here is fixed text and does not change with the type, so the
            // output looks like "InfoBlockMarker { CertificateData = abc, AllowAnyUser = True }".
            sb.Append("InfoBlockMarker");
            sb.Append(" { ");
            // AppendMembers always returns true here, so a space always comes before the closing
            // brace.
            if (AppendMembers(sb))
            {
                sb.Append(' ');
            }
            sb.Append('}');

            return sb.ToString();
        }

        /// <inheritdoc />
        protected override bool AppendMembers(StringBuilder builder)
        {
            // A separator is added only when the base wrote members of its own, so the output
            // never starts with a stray comma.
            if (base.AppendMembers(builder))
            {
                builder.Append(", ");
            }
            builder.Append("CertificateData = ");
            // A null CertificateData appends nothing, so the text reads "CertificateData = ,
            // AllowAnyUser = ...".
            builder.Append((object?)CertificateData);
            builder.Append(", AllowAnyUser = ");
            // A bool prints as "True" or "False".
            builder.Append((object)AllowAnyUser);
            return true;
        }

        /// <summary>
        /// <c>!=</c> operator for the <see cref="TrustedClientCertificateInfo"/>.
        /// </summary>
        /// <param name="left">Left operand.</param>
        /// <param name="right">Right operand.</param>
        /// <returns>True if left is not equal to right.</returns>
        public static bool operator !=(TrustedClientCertificateInfo left, TrustedClientCertificateInfo right) => !(left == right);

        /// <summary>
        /// <c>==</c> operator for the <see cref="TrustedClientCertificateInfo"/>.
        /// </summary>
        /// <param name="left">Left operand.</param>
        /// <param name="right">Right operand.</param>
        /// <returns>True if left is equals to right.</returns>
        public static bool operator ==(TrustedClientCertificateInfo left, TrustedClientCertificateInfo right) => ReferenceEquals(left, right) || (left is not null && left.Equals(right));

        /// <inheritdoc />
        public override int GetHashCode() => (((base.GetHashCode() * -1521134295) + EqualityComparer<string>.Default.GetHashCode(CertificateData)) * -1521134295) + EqualityComparer<bool>.Default.GetHashCode(AllowAnyUser);

        /// <inheritdoc />
        public override bool Equals(object? obj) => Equals(obj as TrustedClientCertificateInfo);

        /// <inheritdoc />
        public sealed override bool Equals(MessageInfo? other) => Equals(this, other);

        /// <inheritdoc />
        public bool Equals(TrustedClientCertificateInfo? other) => ReferenceEquals(this, other) || (base.Equals(other) && EqualityComparer<string>.Default.Equals(CertificateData, other.CertificateData) && EqualityComparer<bool>.Default.Equals(AllowAnyUser, other.AllowAnyUser));

        /// <summary>
        /// Creates a new <see cref="TrustedClientCertificateInfo"/> that is a copy of the current instance.
        /// </summary>
        /// <returns>New <see cref="TrustedClientCertificateInfo"/>.</returns>
        [PreserveBaseOverrides]
        public new TrustedClientCertificateInfo Clone() => new TrustedClientCertificateInfo(this);

        /// <summary>
        /// Initializes a new instance of the <see cref="TrustedClientCertificateInfo"/>.
        /// </summary>
        /// <param name="original">The instance to copy.</param>
        private TrustedClientCertificateInfo(TrustedClientCertificateInfo original) : base(original)
        {
            // Values are assigned as they are; no new objects are made, so the copy shares any
            // reference-typed state with the original.
            CertificateData = original.CertificateData;
            AllowAnyUser = original.AllowAnyUser;
        }

        /// <inheritdoc />
        public void Deconstruct(out string? certificateData, out bool allowAnyUser, out ConfigItem originalTextInfo)
        {
            // The out parameters follow the constructor's parameter order, so a deconstructed
            // entry can be passed straight back to the constructor.
            certificateData = this.CertificateData;
            allowAnyUser = this.AllowAnyUser;
            originalTextInfo = this.OriginalTextInfo;
        }
    }

    /// <summary>
    /// Trusted client key constraint mapping.
    /// </summary>
    public sealed partial class TrustedClientKeyConstraintInfo :
        MessageInfo
    {
        /// <summary>
        /// Initializes a new <see cref="TrustedClientKeyConstraintInfo"/>.
        /// </summary>
        /// <param name="openSshPublicKeyOrSha256Fingerprint">OpenSSH one-line public key or OpenSSH SHA256 fingerprint.</param>
        /// <param name="allowedUser">Target virtual user name.</param>
        public TrustedClientKeyConstraintInfo(string? openSshPublicKeyOrSha256Fingerprint, string? allowedUser, ConfigItem originalTextInfo) : base(originalTextInfo)
        {
            OpenSshPublicKeyOrSha256Fingerprint = openSshPublicKeyOrSha256Fingerprint;
            AllowedUser = allowedUser;
        }

        /// <inheritdoc />
        protected override Type ActualType => typeof(TrustedClientKeyConstraintInfo);

        /// <inheritdoc />
        public string? OpenSshPublicKeyOrSha256Fingerprint
        {
            get;
            init;
        }

        /// <inheritdoc />
        public string? AllowedUser
        {
            get;
            init;
        }

        /// <inheritdoc />
        public override string ToString()
        {
            var sb = new StringBuilder();
            // The label written here is fixed text and does not change with the type.
            sb.Append("InfoBlockMarker");
            sb.Append(" { ");
            // AppendMembers always returns true here, so a space always comes before the closing
            // brace.
            if (AppendMembers(sb))
            {
                sb.Append(' ');
            }
            sb.Append('}');

            return sb.ToString();
        }

        /// <inheritdoc />
        protected override bool AppendMembers(StringBuilder builder)
        {
            // A separator is added only when the base wrote members of its own.
            if (base.AppendMembers(builder))
            {
                builder.Append(", ");
            }
            builder.Append("OpenSshPublicKeyOrSha256Fingerprint = ");
            // A null key, fingerprint or user appends nothing after the "=".
            builder.Append((object?)OpenSshPublicKeyOrSha256Fingerprint);
            builder.Append(", AllowedUser = ");
            builder.Append((object?)AllowedUser);
            return true;
        }

        /// <summary>
        /// <c>!=</c> operator for the <see cref="TrustedClientKeyConstraintInfo"/>.
        /// </summary>
        /// <param name="left">Left operand.</param>
        /// <param name="right">Right operand.</param>
        /// <returns>True if left is not equal to right.</returns>
        public static bool operator !=(TrustedClientKeyConstraintInfo left, TrustedClientKeyConstraintInfo right) => !(left == right);

        /// <summary>
        /// <c>==</c> operator for the <see cref="TrustedClientKeyConstraintInfo"/>.
        /// </summary>
        /// <param name="left">Left operand.</param>
        /// <param name="right">Right operand.</param>
        /// <returns>True if left is equals to right.</returns>
        public static bool operator ==(TrustedClientKeyConstraintInfo left, TrustedClientKeyConstraintInfo right) => ReferenceEquals(left, right) || (left is not null && left.Equals(right));

        /// <inheritdoc />
        public override int GetHashCode() => (((base.GetHashCode() * -1521134295) + EqualityComparer<string>.Default.GetHashCode(OpenSshPublicKeyOrSha256Fingerprint)) * -1521134295) + EqualityComparer<string>.Default.GetHashCode(AllowedUser);

        /// <inheritdoc />
        public override bool Equals(object? obj) => Equals(obj as TrustedClientKeyConstraintInfo);

        /// <inheritdoc />
        public sealed override bool Equals(MessageInfo? other) => Equals(this, other);

        /// <inheritdoc />
        public bool Equals(TrustedClientKeyConstraintInfo? other) => ReferenceEquals(this, other) || (base.Equals(other) && EqualityComparer<string>.Default.Equals(OpenSshPublicKeyOrSha256Fingerprint, other.OpenSshPublicKeyOrSha256Fingerprint) && EqualityComparer<string>.Default.Equals(AllowedUser, other.AllowedUser));

        /// <summary>
        /// Creates a new <see cref="TrustedClientKeyConstraintInfo"/> that is a copy of the current instance.
        /// </summary>
        /// <returns>New <see cref="TrustedClientKeyConstraintInfo"/>.</returns>
        [PreserveBaseOverrides]
        public new TrustedClientKeyConstraintInfo Clone() => new TrustedClientKeyConstraintInfo(this);

        /// <summary>
        /// Initializes a new instance of the <see cref="TrustedClientKeyConstraintInfo"/>.
        /// </summary>
        /// <param name="original">The instance to copy.</param>
        private TrustedClientKeyConstraintInfo(TrustedClientKeyConstraintInfo original) : base(original)
        {
            // This is the copy constructor used by Clone; it copies the two strings and lets the
            // base copy its own state.
            OpenSshPublicKeyOrSha256Fingerprint = original.OpenSshPublicKeyOrSha256Fingerprint;
            AllowedUser = original.AllowedUser;
        }

        /// <inheritdoc />
        public void Deconstruct(out string? openSshPublicKeyOrSha256Fingerprint, out string? allowedUser, out ConfigItem originalTextInfo)
        {
            // The out parameters follow the constructor's parameter order: key or fingerprint,
            // user, then source text.
            openSshPublicKeyOrSha256Fingerprint = this.OpenSshPublicKeyOrSha256Fingerprint;
            allowedUser = this.AllowedUser;
            originalTextInfo = this.OriginalTextInfo;
        }
    }

    /// <summary>
    /// Trusted certificate taken from a certificate store.
    /// </summary>
    public sealed partial class TrustedStoreCertificateInfo :
        MessageInfo
    {
        /// <summary>
        /// Initializes a new <see cref="TrustedStoreCertificateInfo"/>.
        /// </summary>
        /// <param name="store">Certificate store holding the certificate.</param>
        /// <param name="certificate">Certificate selected from the store.</param>
        public TrustedStoreCertificateInfo(CertificateStoreReference store, CertificateSelector certificate, ConfigItem originalTextInfo) : base(originalTextInfo)
        {
            // Store and Certificate are not checked for null here; a null one only fails later,
            // when CertificatePath is read.
            Store = store;
            Certificate = certificate;
        }

        /// <inheritdoc />
        protected override Type ActualType => typeof(TrustedStoreCertificateInfo);

        /// <inheritdoc />
        public CertificateStoreReference Store
        {
            get;
            init;
        }

        /// <inheritdoc />
        public CertificateSelector Certificate
        {
            get;
            init;
        }

        /// <summary>
        /// Path of the certificate composed of the store location, store name and certificate thumbprint.
        /// </summary>
        public string CertificatePath => $"store:{Store.Location}/{Store.Name}/{Certificate.Certificate.Thumbprint}";

        /// <inheritdoc />
        public override string ToString()
        {
            var sb = new StringBuilder();
            sb.Append("TrustedStoreCertificateInfo");
            sb.Append(" { ");
            // AppendMembers always returns true here, so a space always comes before the closing
            // brace.
            if (AppendMembers(sb))
            {
                sb.Append(' ');
            }
            sb.Append('}');

            return sb.ToString();
        }

        /// <inheritdoc />
        protected override bool AppendMembers(StringBuilder builder)
        {
            // A separator is added only when the base wrote members of its own.
            if (base.AppendMembers(builder))
            {
                builder.Append(", ");
            }
            builder.Append("Store = ");
            // Store and Certificate print through their own ToString.
            builder.Append((object?)Store);
            builder.Append(", Certificate = ");
            builder.Append((object?)Certificate);
            builder.Append(", CertificatePath = ");
            // CertificatePath is printed but left out of Equals and GetHashCode, because it is
            // derived from Store and Certificate.
            builder.Append((object?)CertificatePath);
            return true;
        }

        /// <summary>
        /// <c>!=</c> operator for the <see cref="TrustedStoreCertificateInfo"/>.
        /// </summary>
        /// <param name="left">Left operand.</param>
        /// <param name="right">Right operand.</param>
        /// <returns>True if left is not equal to right.</returns>
        public static bool operator !=(TrustedStoreCertificateInfo left, TrustedStoreCertificateInfo right) => !(left == right);

        /// <summary>
        /// <c>==</c> operator for the <see cref="TrustedStoreCertificateInfo"/>.
        /// </summary>
        /// <param name="left">Left operand.</param>
        /// <param name="right">Right operand.</param>
        /// <returns>True if left is equals to right.</returns>
        public static bool operator ==(TrustedStoreCertificateInfo left, TrustedStoreCertificateInfo right) => ReferenceEquals(left, right) || (left is not null && left.Equals(right));

        /// <inheritdoc />
        public override int GetHashCode() => (((base.GetHashCode() * -1521134295) + EqualityComparer<CertificateStoreReference>.Default.GetHashCode(Store)) * -1521134295) + EqualityComparer<CertificateSelector>.Default.GetHashCode(Certificate);

        /// <inheritdoc />
        public override bool Equals(object? obj) => Equals(obj as TrustedStoreCertificateInfo);

        /// <inheritdoc />
        public sealed override bool Equals(MessageInfo? other) => Equals(this, other);

        /// <inheritdoc />
        public bool Equals(TrustedStoreCertificateInfo? other) => ReferenceEquals(this, other) || (base.Equals(other) && EqualityComparer<CertificateStoreReference>.Default.Equals(Store, other.Store) && EqualityComparer<CertificateSelector>.Default.Equals(Certificate, other.Certificate));

        /// <summary>
        /// Creates a new <see cref="TrustedStoreCertificateInfo"/> that is a copy of the current instance.
        /// </summary>
        /// <returns>New <see cref="TrustedStoreCertificateInfo"/>.</returns>
        [PreserveBaseOverrides]
        public new TrustedStoreCertificateInfo Clone() => new TrustedStoreCertificateInfo(this);

        /// <summary>
        /// Initializes a new instance of the <see cref="TrustedStoreCertificateInfo"/>.
        /// </summary>
        /// <param name="original">The instance to copy.</param>
        private TrustedStoreCertificateInfo(TrustedStoreCertificateInfo original) : base(original)
        {
            // The same Store and Certificate values are assigned to the copy; no new objects are
            // created here.
            Store = original.Store;
            Certificate = original.Certificate;
        }

        /// <inheritdoc />
        public void Deconstruct(out CertificateStoreReference store, out CertificateSelector certificate, out ConfigItem originalTextInfo)
        {
            // The out parameters follow the constructor's parameter order: store, certificate,
            // then source text.
            store = this.Store;
            certificate = this.Certificate;
            originalTextInfo = this.OriginalTextInfo;
        }
    }
}
