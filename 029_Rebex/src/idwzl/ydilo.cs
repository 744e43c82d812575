/*
 * Pairs a secret with a hash size and checks them at construction. hjwzn and jxpem are called on
 * the inputs, and the secret length must equal the hash value taken as an int. Only this
 * constructor sets the validation flag, so default(ydilo) stays invalid. Both implicit conversions
 * call EnsureValid, which calls hlyon.pbroe for an invalid value. Equality and hash code use only
 * the secret and the hash.
 */
using System;

namespace idwzl
{
    internal struct ydilo : IEquatable<ydilo>
    {
        [oasrs]
        private npcyc  _secret;
        [oasrs]
        private dnxas _hash;
        [oasrs]
        private bool _validated;

        public ydilo(npcyc  secret, dnxas hash)
        {
            secret.hjwzn();
            hash.jxpem();

            _secret = secret;
            _hash = hash;

            if (secret.xqtds.gecka != (int) hash)
                throw new ArgumentException("secret");

            _validated = true;
        }

        public bool IsValid => _validated;

        public void EnsureValid()
        {
            if (!IsValid)
                hlyon.pbroe<ydilo>();
        }

        public supgy<byte> Secret => _secret.xqtds;

        public dnxas Hash => _hash;

        public bool Equals(ydilo other) => _secret.Equals(other._secret) && _hash.Equals(other._hash);
        public override bool Equals(object obj) => !ReferenceEquals(null, obj) && obj is ydilo && Equals((ydilo) obj);
        public override int GetHashCode() => (_secret.GetHashCode() * 397) ^ _hash.GetHashCode();
        public override string ToString() => buqhy.nltqp("ServerSecret: HashHashSizeInBytes: {0}, Secret: {1}", (object) _hash, (object) _secret);


        public static implicit operator npcyc(ydilo serverSecret)
        {
            serverSecret.EnsureValid();
            return serverSecret._secret;
        }

        public static implicit operator supgy<byte>(ydilo serverSecret)
        {
            serverSecret.EnsureValid();
            return serverSecret.Secret;
        }
    }
}
