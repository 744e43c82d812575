using System;
using System.Diagnostics;
using Rebex.Utils;
using Rebex.Net.Tls13.Utils;


namespace Rebex.Net.Tls13.CryptoServices
{
    /// <summary>
    /// Pairs a client IV with its declared size; a default-constructed value has IsValid false and
    /// an empty Value.
    /// </summary>
    internal struct ClientAeadIv : IEquatable<ClientAeadIv>
    {
        [ReadOnlyField] private ArrayView<byte> _value;

        [ReadOnlyField] private readonly IvSize _size;

        [ReadOnlyField] private bool _isValid;

        public ClientAeadIv(ArrayView<byte> ivValue, IvSize size)
        {
            // The view length must equal size.SizeInBytes exactly, for example 12 bytes for an
            // IvSize of 12.
            if (ivValue.Count != size.SizeInBytes)
            {
                throw new ArgumentException("key");
            }

            _value = ivValue;
            _size = size;
            _isValid = true;
        }

        public bool IsValid
        {
            get { return _isValid; }
        }

        public ArrayView<byte> Value
        {
            get { return _value; }
        }

        public IvSize Size
        {
            get { return _size; }
        }

        /// <summary>
        /// This check is compiled only into DEBUG builds; in release builds an invalid IV passes
        /// through silently.
        /// </summary>
        [Conditional("DEBUG")]
        public void ThrowIfNotValid()
        {
            if (!IsValid)
            {
                Tls13Tools.ThrowObjectIsNotValid<ClientAeadIv>();
            }
        }

        /// <summary>
        /// Unlike the key conversion, this does no validity check, so a default instance converts
        /// to an empty view.
        /// </summary>
        public static implicit operator ArrayView<byte>(ClientAeadIv iv)
        {
            return iv.Value;
        }

        #region Overriden object Members

        public bool Equals(ClientAeadIv other)
        {
            return _value.Equals(other._value) && _size.Equals(other._size);
        }

        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            return obj is ClientAeadIv && Equals((ClientAeadIv) obj);
        }

        public override int GetHashCode()
        {
            // Combines both hashes so that values equal under Equals, same view and same size,
            // also hash alike.
            return (_value.GetHashCode()*397) ^ _size.GetHashCode();
        }

        #endregion
    }
}
