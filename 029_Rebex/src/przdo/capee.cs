using Rebex;
namespace przdo
{
    /// <summary>
    /// Result of decoding an encapsulated record.
    /// </summary>
    internal class capee
    {
        private krgyz<cslom> header;
        private int missingBytes;
        private bool? decrypted;
        private bool closed;
        private pwuby state;
        private ArrayView<byte> record;
        private emyfj contentType;
        private ArrayView<byte> content;
        private ArrayView<byte> remaining;
        private static capee empty;

        static capee()
        {
            // Shared result returned for empty input. It holds no bytes, no header and no
            // decryption flag.
            axjdf = new capee(pwuby.xiurl, ArrayView<byte>.Empty, ArrayView<byte>.Empty, ArrayView<byte>.Empty, (emyfj)23, null, krgyz<cslom>.snfsr, 0);
        }

        public capee(pwuby resultState, ArrayView<byte> recordBytes, ArrayView<byte> contentBytes, ArrayView<byte> remainingBytes, emyfj type, bool? isDecrypted, krgyz<cslom> recordHeader, int missing = 0)
        {
            // A state of 0 is treated as unset and rejected.
            if (resultState == 0)
            {
                throw new System.ArgumentNullException(global::gp.he(57426));
            }

            sogod = resultState;
            ytwfj = recordBytes;
            vrmwv = contentBytes;
            gzqpy = remainingBytes;
            bzaar = type;
            livic = isDecrypted;
            fdyss = missing;
            puqyb = recordHeader;
        }

        /// <summary>
        /// Gets the decoded record header.
        /// </summary>
        public krgyz<cslom> puqyb
        {
            get
            {
                return header;
            }

            private set
            {
                header = value;
            }
        }

        /// <summary>
        /// Gets the amount of bytes missing if the state is <see cref="pwuby.eorpc" />.
        /// </summary>
        public int fdyss
        {
            get => missingBytes;
            private set => missingBytes = value;
        }

        /// <summary>
        /// Gets a value indicating whether the record was decrypted.
        /// </summary>
        public bool? livic
        {
            get
            {
                return decrypted;
            }

            private set
            {
                decrypted = value;
            }
        }

        /// <summary>
        /// Gets a value indicating whether the remote endpoint is shutting down.
        /// </summary>
        public bool iluoh
        {
            get
            {
                return closed;
            }

            private set
            {
                closed = value;
            }
        }

        /// <summary>
        /// Gets a value indicating the state of the result.
        /// </summary>
        public pwuby sogod
        {
            get
            {
                return state;
            }

            private set
            {
                state = value;
            }
        }

        /// <summary>
        /// Gets the record bytes read.
        /// </summary>
        public ArrayView<byte> ytwfj
        {
            get
            {
                return record;
            }

            private set
            {
                record = value;
            }
        }

        /// <summary>
        /// Gets the remote content type.
        /// </summary>
        public emyfj bzaar
        {
            get
            {
                return contentType;
            }

            private set
            {
                contentType = value;
            }
        }

        /// <summary>
        /// Gets the decoded content.
        /// </summary>
        public ArrayView<byte> vrmwv
        {
            get
            {
                return content;
            }

            private set
            {
                content = value;
            }
        }

        /// <summary>
        /// Gets the input that has not been consumed.
        /// </summary>
        public ArrayView<byte> gzqpy
        {
            get
            {
                return remaining;
            }

            private set
            {
                remaining = value;
            }
        }

        /// <summary>
        /// Gets an instance with all fields set to its default values.
        /// </summary>
        public static capee axjdf
        {
            get => empty;

            private set => empty = value;
        }

        /// <summary>
        /// Sets <see cref="iluoh" /> property to true and returns current instance.
        /// </summary>
        /// <exception cref="System.InvalidOperationException">
        /// If <see cref="bzaar" /> is not <see cref="emyfj.ungto" />.
        /// </exception>
        public capee jcpqa()
        {
            // Only a record of type ungto may be marked as the remote shutting down.
            if (bzaar != emyfj.ungto)
            {
                throw new System.InvalidOperationException();
            }

            iluoh = true;
            return this;
        }

        /// <inheritdoc />
        public override string ToString()
        {
            return roihn.vqpak(global::gp.he(57775), new object[] { bzaar, gzqpy, iluoh, sogod });
        }

        /// <summary>
        /// Result that only carries bytes not yet consumed. Its content type is 0.
        /// </summary>
        public static capee mthnq(ArrayView<byte> remainingBytes)
        {
            return new capee(pwuby.xiurl, ArrayView<byte>.Empty, ArrayView<byte>.Empty, remainingBytes, 0, null, krgyz<cslom>.snfsr, 0);
        }
    }
}
