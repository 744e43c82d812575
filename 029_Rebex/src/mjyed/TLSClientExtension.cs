using System;

namespace mjyed
{
    /// <summary>
    /// Represents a TLS client extension to be sent in a Client Hello message.
    /// </summary>
    internal class TlsClientExtension
    {
        private jqodx<byte> extensionType;
        private jqodx<byte> extensionValue;

        /// <summary>
        /// Initializes a new TLS client extension.
        /// </summary>
        /// <param name="extensionType">The extension type.</param>
        /// <param name="extensionValue">The extension value.</param>
        public TlsClientExtension(jqodx<byte> extensionType, jqodx<byte> extensionValue)
        {
            // A type for which rzgsr is true is rejected with ArgumentNullException, so every
            // constructed instance holds a usable type; the value gets no such check and is stored
            // as given.
            if (extensionType.rzgsr)
            {
                throw new ArgumentNullException(nameof(extensionType));
            }

            // Assignment runs only after the type check, so a rejected call leaves no partly built
            // object.
            ExtensionType = extensionType;
            ExtensionValue = extensionValue;
        }

        /// <summary>
        /// Gets the extension type.
        /// </summary>
        public jqodx<byte> ExtensionType
        {
            get { return extensionType; }
            // Setters are private, so type and value are fixed once the constructor has run.
            private set { extensionType = value; }
        }

        /// <summary>
        /// Gets the extension value.
        /// </summary>
        public jqodx<byte> ExtensionValue
        {
            get { return extensionValue; }
            private set { extensionValue = value; }
        }

        /// <summary>
        /// Gets the extension type indicating a certificate status request.
        /// </summary>
        public static jqodx<byte> StatusRequest
        {
            get
            {
                // Each read converts aehpy.kmhny afresh and passes the result back; the property
                // holds no cached field.
                return (jqodx<byte>)aehpy.kmhny;
            }
        }

        /// <summary>
        /// Gets the extension type indicating elliptic curve (EC) capabilities.
        /// </summary>
        public static jqodx<byte> EllipticCurves
        {
            get
            {
                return (jqodx<byte>)aehpy.hecrd;
            }
        }
    }
}
