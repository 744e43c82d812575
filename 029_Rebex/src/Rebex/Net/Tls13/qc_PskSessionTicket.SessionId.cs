using System;

namespace Rebex.Net.Tls13
{
    /// <summary>
    /// The PSK secret value.
    /// </summary>
    internal struct PskValue
    {
        [SensitiveData]
        private ArrayView<byte> _value;

        [SensitiveData]
        private bool _isValid;

        /// <summary>
        /// Initializes a new instance of the <see cref="PskValue"/> struct.
        /// </summary>
        /// <param name="pskValue">The secret value.</param>
        public PskValue(ArrayView<byte> pskValue)
        {
            // Clears all fields first, as a struct constructor must assign them before it can
            // throw.
            this = default(PskValue);

            // An empty secret is rejected, so a valid instance always holds bytes.
            if (pskValue.IsEmpty)
            {
                throw new ArgumentException(nameof(pskValue));
            }

            Value = pskValue;
            IsValid = true;
        }

        /// <summary>
        /// Gets or sets a value indicating whether the value was initialized.
        /// </summary>
        public bool IsValid
        {
            get => _isValid;
            set => _isValid = value;
        }

        /// <summary>
        /// Gets the secret value.
        /// </summary>
        public ArrayView<byte> Value
        {
            get => _value;
            private set => _value = value;
        }

        /// <summary>
        /// Both conversions throw for a default instance instead of handing out an empty key.
        /// </summary>
        public static implicit operator SecretKey(PskValue psk)
        {
            if (!psk.IsValid)
            {
                ThrowHelper.ThrowNotInitialized<PskValue>();
            }

            return new SecretKey(psk.Value);
        }

        public static implicit operator PreSharedKey(PskValue psk)
        {
            if (!psk.IsValid)
            {
                ThrowHelper.ThrowNotInitialized<PskValue>();
            }

            return new PreSharedKey(psk.Value);
        }
    }
}
