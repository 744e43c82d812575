using System;
using Rebex.Utils;
using Rebex.Net.Tls13.Utils;


namespace Rebex.Net.Tls13.CryptoServices
{
    /// <summary>
    /// Pairs a client key with its declared size; a default-constructed value has IsValid false and
    /// an empty Key.
    /// </summary>
    internal struct ClientAeadKey : IEquatable<ClientAeadKey>
    {
        [ReadOnlyField] private ArrayView<byte> _key;

        [ReadOnlyField] private readonly KeySize _keySize;

        [ReadOnlyField] private bool _isValid;

        public ClientAeadKey(ArrayView<byte> key, KeySize keySize)
        {
            // The view length must equal keySize.KeySizeInBytes, for example 32 bytes for a
            // 256-bit key.
            if (key.Count != keySize.KeySizeInBytes)
            {
                throw new ArgumentException("key");
            }

            _key = key;
            _keySize = keySize;
            _isValid = true;
        }

        public bool IsValid
        {
            get { return _isValid; }
        }

        public ArrayView<byte> Key
        {
            get { return _key; }
        }

        public KeySize KeySize
        {
            get { return _keySize; }
        }

        /// <summary>
        /// Unlike the IV check, this runs in every build configuration.
        /// </summary>
        public void ThrowIfNotValid()
        {
            if (!IsValid)
            {
                Tls13Tools.ThrowObjectIsNotValid<ClientAeadKey>();
            }
        }

        public static implicit operator ArrayView<byte>(ClientAeadKey key)
        {
            // Converting a default, unvalidated key throws here instead of yielding an empty view.
            key.ThrowIfNotValid();
            return key.Key;
        }

        #region Overriden object Members

        public bool Equals(ClientAeadKey other)
        {
            return _key.Equals(other._key) && _keySize.Equals(other._keySize);
        }

        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            return obj is ClientAeadKey && Equals((ClientAeadKey) obj);
        }

        public override int GetHashCode()
        {
            return (_key.GetHashCode()*397) ^ _keySize.GetHashCode();
        }

        #endregion
    }
}
