/*
 * Pairs a buffer type with a value. When ocmgf is first called, it copies that value into HGlobal
 * memory and fills a native jgmjq structure with the pointer, type and byte length. The structure
 * is cached, so later calls and the implicit conversion return the same pointer, and the memory
 * stays allocated until Dispose. gnyzf relies on this when it lays several buffers out in one
 * array. The accessors and the conversion throw once the object is disposed.
 */
using System;
using System.Text;
using System.Runtime.InteropServices;
using System.Security;

namespace irekm
{
    /// <summary>
    /// Defines a managed equivalent of a native buffer structure.
    /// </summary>
    [SecuritySafeCritical]
    internal sealed class lakxz : IDisposable
    {
        private jlfjh.jgmjq nativeBuffer;
        private bool converted;
        private bool disposed;
        private jlfjh.lgkxp handle;
        private int length;

        /// <summary>
        /// The type decides how value is marshalled in ocmgf, so the two must agree. The five byte
        /// types need a byte[], kcdxz needs a boxed int, and the two string types accept any object
        /// through ToString.
        /// </summary>
        private readonly jlfjh.awxho bufferType;
        private readonly object value;

        /// <summary>
        /// Creates an instance of a <see cref="lakxz"/> class.
        /// </summary>
        /// <param name="bufferType">Buffer type.</param>
        /// <param name="value">Value.</param>
        public lakxz(jlfjh.awxho bufferType, object value)
        {
            this.bufferType = bufferType;
            this.value = value;
            converted = false;
            handle = null;
            length = 0;
            disposed = false;
        }

        /// <summary>
        /// Gets the buffer type.
        /// </summary>
        public jlfjh.awxho zguep
        {
            get
            {
                ThrowIfDisposed();
                return bufferType;
            }
        }

        /// <summary>
        /// Gets the buffer value, as an object.
        /// </summary>
        public object wqexd
        {
            get
            {
                ThrowIfDisposed();
                return value;
            }
        }

        /// <summary>
        /// Creates an equivalent native buffer structure
        /// for the current <see cref="lakxz" /> object.
        /// </summary>
        internal jlfjh.jgmjq ocmgf()
        {
            ThrowIfDisposed();

            if (!converted)
            {
                // access the object field only once
                jlfjh.awxho bufferType = zguep;

                switch (bufferType)
                {
                    case jlfjh.awxho.hrjxi:
                    case jlfjh.awxho.zgooy:
                    case jlfjh.awxho.ttkgw:
                    case jlfjh.awxho.pgmrs:
                    case jlfjh.awxho.khoth:
                        {
                            // The as cast yields null for any non-array value, and SetBytes then
                            // fails when it reads the length.
                            var value = wqexd as byte[];
                            SetBytes(value);
                            break;
                        }
                    case jlfjh.awxho.kcdxz:
                        {
                            // Unboxing throws InvalidCastException unless the value is a boxed
                            // int. The four bytes follow BitConverter's machine byte order.
                            SetInt((int)wqexd);
                            break;
                        }
                    case jlfjh.awxho.ygpeu:
                    case jlfjh.awxho.bpvuv:
                        {
                            SetString(wqexd.ToString());
                            break;
                        }

                    default:
                        // Any unlisted type is rejected before native memory is allocated.
                        throw new ArgumentOutOfRangeException();
                }

                // Pointer and length come from whichever Set method ran. Because converted is set
                // last, a conversion that throws before this point is attempted again on the next
                // call.
                nativeBuffer.xkxqj = handle.DangerousGetHandle();
                nativeBuffer.ahand = bufferType;
                nativeBuffer.qjhzn = length;

                converted = true;
            }

            return nativeBuffer;
        }

        private void ThrowIfDisposed()
        {
            if (disposed)
            {
                throw new ObjectDisposedException(typeof(lakxz).FullName);
            }
        }

        private void SetInt(int value)
        {
            SetBytes(BitConverter.GetBytes(value));
        }

        private void SetBytes(byte[] value)
        {
            handle = new jlfjh.lgkxp(Marshal.AllocHGlobal(value.Length));
            Marshal.Copy(value, 0, handle.DangerousGetHandle(), value.Length);
            length = value.Length;
        }

        private void SetString(string value)
        {
            handle = new jlfjh.lgkxp(yrupb.glyyg(value));
            // The length counts UTF-16 bytes plus two. For "abc" that is 6 + 2 = 8.
            length = Encoding.Unicode.GetByteCount(value) + 2;

        }

        /// <summary>
        /// Implicitly converts a <see cref="lakxz"/> to  
        /// a native buffer structure.
        /// </summary>
        /// <param name="managedBuffer">A managed buffer.</param>
        public static implicit operator jlfjh.jgmjq(lakxz managedBuffer)
        {
            return managedBuffer.ocmgf();
        }

        [System.Security.SecuritySafeCritical]
        public void Dispose()
        {
            if (disposed)
            {
                return;
            }

            // Native memory exists only after a conversion, so an unconverted buffer has nothing
            // to free.
            if (converted)
            {
                handle.Dispose();
            }

            disposed = true;
        }
    }
}
