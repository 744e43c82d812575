/*
 * Provides helpers around CNG algorithm properties: reading an int-sized property, reading a
 * fixed-layout struct property into managed memory, turning a key-length struct into KeySizes, and
 * allocating an unmanaged buffer sized for a hash object. It also maps three fixed hash sizes to
 * ubmwx.seryt values and converts between bits and bytes. Every native status here goes through
 * ubmwx.hwjqn.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security.Cryptography;

namespace przdo {
    static class vgszy {
        /// <summary>
        /// These are the only sizes xsqpo accepts, and each maps to one ubmwx.seryt value.
        /// </summary>
        public const int sluvv = 20;
        public const int loehw = 32;
        public const int tymod = 64;

        /// <summary>
        /// Shared static handle wrapping a zero pointer.
        /// </summary>
        public static ubmwx.gzpil ccucb = new(IntPtr.Zero);

		/// <summary>Returns provided number of bytes expressed in bits.</summary>
		/// <param name="sizeInBytes">Size of the key in bytes.</param>
		/// <returns>Size of the key expressed in bits.</returns>
		public static int qsnll(int sizeInBytes) => sizeInBytes * 8;

        /// <summary>
        /// Reads a 4-byte property into a local buffer and converts it with BitConverter in machine
        /// byte order, ignoring the written byte count. znqpa and ktgvm.gfuxx use it with
        /// ubmwx.tirwh to size a hash object buffer.
        /// </summary>
        public static int bgpgj(string propertyName, SafeHandle handle)
        {
            if (handle is null)
            {
                throw new ArgumentNullException(nameof(handle));
            }

            var buffer = new byte[4]; // the length of an int
            var new_cbResult = 0;
            ubmwx.hwjqn(ubmwx.BCryptGetProperty(handle, propertyName, buffer, buffer.Length, ref new_cbResult, 0));
            return BitConverter.ToInt32(buffer, 0);
        }

        public static ubmwx.hlqzl zmdnp(khxja algorithm) => ReadProperty<ubmwx.hlqzl>(bg.ck(64777), (ubmwx.pneyq)algorithm);
        public static KeySizes[] thvnk(khxja algorithm) {
            var supported = ReadProperty<ubmwx.zntjj>(ubmwx.oppef, (ubmwx.pneyq)algorithm);

            return new[] { seuqb(supported) };
        }

        /// <summary>
        /// KeySizes takes minimum, maximum and step in that order, so ncyho, eweqk and xzidq fill
        /// those roles.
        /// </summary>
        public static KeySizes seuqb(ubmwx.zntjj supported) => new KeySizes(supported.ncyho, supported.eweqk, supported.xzidq);

        public static ubmwx.seryt xsqpo(int hashSize) {
            switch (hashSize) {
                case sluvv:
                    return ubmwx.seryt.uuocm;
                case loehw:
                    return ubmwx.seryt.ynbzn;
                case tymod:
                    return ubmwx.seryt.ixgzp;
                // Any size other than the three constants throws; for example, 48 is rejected.
                default:
                    throw new ArgumentOutOfRangeException(bg.ck(13535));
            }
        }

        /// <summary>
        /// For non-negative input this equals division by 8, so 256 gives 32. Negative input rounds
        /// down rather than toward zero.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static int gijhl(int sizeInBits) => sizeInBits >> 3; // equals approach: / 8

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static bool rznoi(int value, int target, int levels) {
            return gskjp.snuzu(value, target, levels);
        }

        /// <summary>
        /// Returns null unless xrpcj.kdtze or xrpcj.cnlvt is set. Otherwise the caller owns the
        /// returned unmanaged buffer handle and gets its length in bytes.
        /// </summary>
        public static Tuple<ubmwx.gzpil, int> znqpa(khxja algorithm)
        {
            if (!xrpcj.kdtze && !xrpcj.cnlvt)
            {
                return null;
            }
            int iBufferLength = bgpgj(ubmwx.tirwh, (ubmwx.pneyq)algorithm);
            return Tuple.Create(new ubmwx.gzpil(Marshal.AllocHGlobal(iBufferLength)), iBufferLength);
        } 

        /// <summary>
        /// The attribute keeps TR's constructors available under trimming, since
        /// Marshal.PtrToStructure creates TR at run time.
        /// </summary>
        static TR ReadProperty<[DynamicallyAccessedMembers(DynamicallyAccessedMemberTypes.PublicConstructors | DynamicallyAccessedMemberTypes.NonPublicConstructors)] TR>(string blobType, SafeHandle binder)
        {
            if (binder is null)
            {
                throw new ArgumentNullException(nameof(binder));
            }
            if (binder.IsInvalid)
            {
                throw new ArgumentException(nameof(binder));
            }

            // The buffer is exactly TR's marshalled size. CNG writes the property straight into
            // it, and PtrToStructure copies it out before the using block frees it.
            int size = Marshal.SizeOf<TR>();
            using (var blob = new ubmwx.gzpil(Marshal.AllocHGlobal(size)))
            {
                int blobBytes = 0;
                ubmwx.hwjqn(ubmwx.BCryptGetProperty(binder, blobType, blob.DangerousGetHandle(), size, ref blobBytes, 0));

                return Marshal.PtrToStructure<TR>(blob.DangerousGetHandle());
            }
        }
    }
}
