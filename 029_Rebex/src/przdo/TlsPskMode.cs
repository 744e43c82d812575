/*
 * Wraps a TLS 1.3 PSK key exchange mode together with a string id, and exposes two shared
 * instances for the PskKe and PskDheKe modes. The public constructor gets its mode from
 * xhsyu.ebioo(id), while the internal one takes the mode directly and rejects it when ufeas is
 * set. Equality and hashing use only the id, compared ordinally and ignoring case, so the stored
 * Mode never affects Equals or GetHashCode.
 */
using System;
using Rebex.Net.Tls13.HandshakeProtocol.Extensions;

namespace przdo
{
    public sealed class TlsPskMode : IEquatable<TlsPskMode>
    {
        private static readonly TlsPskMode pskKe = new TlsPskMode(global::gp.he(64944), new krgyz<PskKeyExchangeMode>(PskKeyExchangeMode.PskKe));
        private static readonly TlsPskMode pskDheKe = new TlsPskMode(global::gp.he(64911), new krgyz<PskKeyExchangeMode>(PskKeyExchangeMode.PskDheKe));
        private string id;
        private PskKeyExchangeMode mode;
        public TlsPskMode(string id)
            : this(id, xhsyu.ebioo(id))
        {
        }
        internal TlsPskMode(string id, krgyz<PskKeyExchangeMode> mode)
        {
            // Rejecting here means every constructed instance holds a Mode taken from zqxrh().
            if (mode.ufeas)
                throw new ArgumentException(global::gp.he(63548));
            this.Id = id;
            this.Mode = mode.zqxrh();
        }
        public string Id { get { return id; } private set { id = value; } }
        internal PskKeyExchangeMode Mode { get { return mode; } private set { mode = value; } }
        public static TlsPskMode PskKe => pskKe;
        public static TlsPskMode PskDheKe => pskDheKe;

        public bool Equals(TlsPskMode other)
        {
            if ((object)other == null)
                return false;

            if ((object)this == (object)other)
                return true;

            // Mode is ignored, so ids "Abc" and "abc" compare equal whatever mode each carries.
            return string.Equals(this.Id, other.Id, StringComparison.OrdinalIgnoreCase);
        }

        public override bool Equals(object obj)
        {
            if (obj == null)
                return false;

            if (ReferenceEquals(this, obj))
                return true;

            // An exact type match is required before the typed Equals runs.
            if (obj.GetType() != this.GetType())
                return false;

            return Equals((TlsPskMode)obj);
        }

        public override int GetHashCode()
        {
            // Two null ids are equal under string.Equals, so both hash to 0 and stay consistent
            // with Equals.
            if (this.Id == null)
                return 0;

            // This uses the same ordinal case-insensitive comparison as Equals, so equal ids
            // always give equal hashes.
            return StringComparer.OrdinalIgnoreCase.GetHashCode(this.Id);
        }

        public override string ToString() => roihn.ihwnc(global::gp.he(64958), this.Id);

        internal PskKeyExchangeMode GetMode() => this.Mode;
    }
}
