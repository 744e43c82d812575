/*
 * Holds a non-empty server name string together with a name type, plus a flag that marks a value
 * built by a constructor rather than default-initialized. Strings convert to it implicitly with
 * the type cpowr.mnsru, and it converts back to a string only when the flag is set. Equality and
 * hashing use the flag and the name, not the type.
 */
using System;


namespace niwbg
{
    internal struct coihg : IEquatable<coihg>
    {
        public coihg(string serverName, cpowr type)
            : this()
        {
            if (string.IsNullOrEmpty(serverName))
                throw new ArgumentException("name");

            xspqz = type;
            hgrdu = serverName;
            pprdw = true;
        }

        public coihg(string serverName)
            : this(serverName, cpowr.mnsru)
        {
        }

        public bool pprdw
        {
            get { return nympy; }
            private set { nympy = value; }
        }

        bool nympy;

        public string hgrdu
        {
            get { return wfzrp; }
            private set { wfzrp = value; }
        }

        string wfzrp;

        public int lxsgf
        {
            // A default instance has no name, so this count needs a constructed value.
            get { return hgrdu.Length; }
        }

        public cpowr xspqz { get; }

        public static implicit operator string(coihg serverName)
        {
            // A default value has the flag false, so converting it throws instead of giving a null
            // string.
            if (false == serverName.pprdw)
                throw new ArgumentException(nameof(serverName));

            return serverName.hgrdu;
        }

        public static implicit operator coihg(string serverName)
        {
            return new coihg(serverName);
        }

        public bool Equals(coihg other)
        {
            return pprdw == other.pprdw && string.Equals(hgrdu, other.hgrdu);
        }

        public override bool Equals(object obj)
        {
            return obj is coihg && Equals((coihg)obj);
        }

        public override int GetHashCode()
        {
            unchecked
            {
                return (pprdw.GetHashCode() * 397) ^ (hgrdu?.GetHashCode() ?? 0);
            }
        }

        public override string ToString()
        {
            return hgrdu;
        }
    }
}
