/*
 * Drives a client-side SSPI session through secur32.dll. The constructor acquires an outbound
 * credential handle. ContinueHandshake is then called once per round to build the security context
 * from tokens exchanged with the peer, and SignMessage, EncryptData and DecryptData use that
 * context. Each operation lays out buffer entries in unmanaged memory, each entry being a 4-byte
 * size, a 4-byte type and a pointer, then calls the native function and copies the sizes and bytes
 * it reports into a managed array. Any unexpected status is thrown as an ExternalException.
 * Dispose deletes the context and frees the credentials.
 */
using System;
using System.Runtime.InteropServices;
using System.Security.Permissions;

namespace Sspi.Interop
{
    internal class SspiContext : IDisposable
    {
        public const uint SEC_E_LOGON_DENIED = (uint)2148074252L;
        public const uint SEC_E_TARGET_UNKNOWN = (uint)2148074243L;
        /// <summary>
        /// Returned by the handshake when another token exchange round is needed.
        /// </summary>
        private const uint SEC_I_CONTINUE_NEEDED = (uint)590610L;
        private const uint SEC_E_OK = (uint)0L;

        /// <summary>
        /// Stored by the constructor and passed unchanged to every InitializeSecurityContext call.
        /// </summary>
        private string _targetName;
        private ContextRequirements _requirements;
        private DataRepresentation _drep;

        /// <summary>
        /// The native call writes the new credential handle through p7, which is why _handle is
        /// passed by ref.
        /// </summary>
        [DllImport("secur32.dll", EntryPoint="AcquireCredentialsHandle", SetLastError=true)]
        internal static extern uint AcquireCredentialsHandle(string p0, string p1, CredentialUse p2, IntPtr p3, AuthIdentity[] p4, IntPtr p5, IntPtr p6, ref SecurityHandle p7, out long p8);

        /// <summary>
        /// p0 is the credential handle, p1 the current context (null on the first round), p6 the
        /// input token descriptor, and p8 and p9 receive the context and the output token.
        /// </summary>
        [DllImport("secur32.dll", EntryPoint="InitializeSecurityContext", SetLastError=true)]
        internal static extern uint InitializeSecurityContext(ref SecurityHandle p0, SecurityHandle[] p1, string p2, ContextRequirements p3, int p4, DataRepresentation p5, SecurityBufferDescriptor[] p6, int p7, ref SecurityHandle p8, ref SecurityBufferDescriptor p9, out int p10, out long p11);

        [DllImport("secur32.dll", EntryPoint="DecryptMessage", SetLastError=true)]
        internal static extern uint DecryptMessage(SecurityHandle[] p0, SecurityBufferDescriptor[] p1, uint p2, out uint p3);

        [DllImport("secur32.dll", EntryPoint="EncryptMessage", SetLastError=true)]
        internal static extern uint EncryptMessage(SecurityHandle[] p0, uint p1, SecurityBufferDescriptor[] p2, uint p3);

        [DllImport("secur32.dll", EntryPoint="MakeSignature", SetLastError=true)]
        internal static extern uint MakeSignature(SecurityHandle[] p0, uint p1, SecurityBufferDescriptor[] p2, uint p3);

        [DllImport("secur32.dll", EntryPoint="QueryContextAttributes", SetLastError=true)]
        internal static extern uint QueryContextAttributes(SecurityHandle[] p0, uint p1, out ContextSizes p2);

        [DllImport("secur32.dll", EntryPoint="DeleteSecurityContext", SetLastError=true)]
        internal static extern uint DeleteSecurityContext(SecurityHandle[] p0);

        [DllImport("secur32.dll", EntryPoint="FreeCredentialsHandle", SetLastError=true)]
        internal static extern uint FreeCredentialsHandle(ref SecurityHandle p0);

        /// <summary>
        /// Always throws, with the raw status as the exception's ErrorCode. Callers still write
        /// return null after it only because the compiler cannot see that it never returns.
        /// </summary>
        private static void ThrowError(uint error)
        {
            throw new ExternalException(string.Format("An error 0x{0:X} has occured in SSPI interop.", error), (int) error);
        }

        /// <summary>
        /// Both handles start empty, and Dispose uses IsEmpty to decide what to release.
        /// </summary>
        private SecurityHandle _handle = new SecurityHandle();
        private SecurityHandle _context = new SecurityHandle();

        [SecurityPermission(SecurityAction.Demand, UnmanagedCode=true)]
        public SspiContext(string package, DataRepresentation drep, string targetName, ContextRequirements requirements, string userName, string password, string userDomain)
        {
            _drep = drep;
            _targetName = targetName;
            _requirements = requirements;

            long ts;
            uint result;

            // With no user name the identity array is null, so the package falls back to the
            // caller's current logon credentials.
            if ((userName == null) || (userName.Length == 0))
            {
                result = SspiContext.AcquireCredentialsHandle(null, package, CredentialUse.Outbound, IntPtr.Zero, null, IntPtr.Zero, IntPtr.Zero, ref _handle, out ts);
            }
            else
            {
                // A name of the form DOMAIN\name or DOMAIN/name is split and its domain replaces
                // userDomain, so "DOMAIN\name" gives domain "DOMAIN" and name "name". A slash is
                // looked for only when there is no backslash.
                int separator = userName.IndexOf('\\');
                if (separator < 0)
                {
                    separator = userName.IndexOf('/');
                }

                if (separator >= 0)
                {
                    userDomain = userName.Substring(0, separator);
                    userName = userName.Substring(separator + 1);
                }

                AuthIdentity[] authInfo;
                // A one-element array gives the native call a pointer to a single marshaled
                // identity struct.
                authInfo = new AuthIdentity[1] { new AuthIdentity(userName, password, userDomain) };

                result = SspiContext.AcquireCredentialsHandle(null, package, CredentialUse.Outbound, IntPtr.Zero, authInfo, IntPtr.Zero, IntPtr.Zero, ref _handle, out ts);
            }

            // ts receives the credential expiry and is not used.
            if (result != SEC_E_OK)
            {
                ThrowError(result);
            }
        }

        /// <summary>
        /// Releases the native handles if Dispose was never called.
        /// </summary>
        ~SspiContext()
        {
            Dispose(false);
        }

        public void Dispose()
        {
            Dispose(true);
        }

        private void Dispose(bool disposing)
        {
            // The context, which was created from the credential handle, is deleted before that
            // handle is freed. The array holds a copy of the struct, so the field itself is reset
            // afterwards, which makes a later Dispose or the finalizer skip it.
            if (!_context.IsEmpty)
            {
                SecurityHandle[] authContext;
                authContext = new SecurityHandle[1] { _context };

                SspiContext.DeleteSecurityContext(authContext);
                _context.Reset();
            }
            if (!_handle.IsEmpty)
            {
                SspiContext.FreeCredentialsHandle(ref _handle);
                _handle.Reset();
            }
        }

        /// <summary>
        /// Runs one handshake round: pass null on the first call, then each token received from the
        /// peer. Returns the token to send back. rc is true once the context is complete and false
        /// while more rounds are needed. The usual loop is: call with null, send the result, feed
        /// the reply in, and repeat until rc is true.
        /// </summary>
        [SecurityPermission(SecurityAction.Demand, UnmanagedCode=true)]
        public byte[] ContinueHandshake(byte[] hostBytes, out bool rc)
        {
            SecurityBufferDescriptor[] inSecBufDesc;
            if (hostBytes == null)
            {
                inSecBufDesc = null;
            }
            else
            {
                // Data starts 16 bytes in, after the single entry's 4-byte size, 4-byte type and a
                // pointer of up to 8 bytes; a 100-byte token gives a 116-byte block.
                const int offsetToData = 8 + 2 * 4;

                // Assemble receipt buffer
                NativeBuffer inBuf = new NativeBuffer(hostBytes.Length + offsetToData);
                inBuf.WriteInt32(0, hostBytes.Length);
                // Type 2 marks the entry as a token buffer.
                inBuf.WriteInt32(0 + 4, 2);
                inBuf.WriteIntPtr(0 + 8, new IntPtr(inBuf.GetPointer().ToInt64() + offsetToData));
                inBuf.CopyFrom(hostBytes, 0, hostBytes.Length, offsetToData);
                inSecBufDesc = new SecurityBufferDescriptor[1] { new SecurityBufferDescriptor(inBuf.GetPointer(), 1) };
            }

            // Capacity of the output token area. The call overwrites the entry's size field with
            // the number of bytes it actually wrote, which is read back below.
            const int outSize = 12288;
            NativeBuffer outBuf = new NativeBuffer(8 + 2 * 4 + outSize);
            outBuf.WriteInt32(0, outSize);
            outBuf.WriteInt32(0 + 4, 2);
            outBuf.WriteIntPtr(0 + 8, new IntPtr(outBuf.GetPointer().ToInt64() + 8 + 2 * 4));

            SecurityBufferDescriptor outSecBufDesc = new SecurityBufferDescriptor(outBuf.GetPointer(), 1);

            SecurityHandle[] inContext;
            // On the first round there is no context yet, so null is passed and
            // InitializeSecurityContext writes the new one into _context; later rounds pass the
            // existing context.
            if (_context.IsEmpty)
            {
                inContext = null;
            }
            else
            {
                inContext = new SecurityHandle[1] { _context };
            }

            int outSize2;
            long outTimeout;
            uint status = SspiContext.InitializeSecurityContext(ref _handle, inContext, _targetName, _requirements, 0, _drep, inSecBufDesc, 0, ref _context, ref outSecBufDesc, out outSize2, out outTimeout);

            // rc must be assigned on every path, including the one that throws.
            switch (status)
            {
                case SEC_E_OK:
                    rc = true;
                    break;

                case SEC_I_CONTINUE_NEEDED:
                    rc = false;
                    break;

                default:
                    rc = true;
                    ThrowError(status);
                    return null;
            }

            // The size field now holds the byte count the call wrote, so only those bytes of the
            // 12288-byte area are copied, and a count of 0 gives an empty array.
            int outCount = outBuf.ReadInt32(0);
            int outCounter = outBuf.ReadInt32(0 + 4);

            byte[] hostOutBytes = new byte[outCount];
            outBuf.CopyTo(8 + 2 * 4, outCount, hostOutBytes, 0);

            return hostOutBytes;
        }

        /// <summary>
        /// Signs hostBytes with the established context and returns only the signature bytes, not
        /// the message.
        /// </summary>
        public byte[] SignMessage(byte[] hostBytes)
        {
            // Size of one buffer entry: a 4-byte size, a 4-byte type and a pointer, which is 16 on
            // 64-bit and 12 on 32-bit. The pointer sits at offset 8 either way.
            int one = 8 + IntPtr.Size;

            SecurityHandle[] inContext = new SecurityHandle[1] { _context };
            ContextSizes sizes;
            // Attribute 0 asks for the context's size limits, and cbMaxSignature decides how much
            // room the signature area gets.
            uint status = SspiContext.QueryContextAttributes(inContext, 0, out sizes);
            if (status != SEC_E_OK)
            {
                ThrowError(status);
            }

            // Layout: two entries, then the message, then the signature area. On 64-bit with a
            // 100-byte message, the data starts at offset 32 and the signature at 132.
            NativeBuffer inBuffer = new NativeBuffer(one * 2 + hostBytes.Length + sizes.cbMaxSignature);
            IntPtr inBufferPtr = inBuffer.GetPointer();
            IntPtr data = new IntPtr(inBufferPtr.ToInt64() + one * 2);
            IntPtr signature = new IntPtr(data.ToInt64() + hostBytes.Length);

            // Entry 0 (type 1) describes the message; entry 1 (type 2) describes the signature
            // area of cbMaxSignature bytes.
            inBuffer.WriteInt32(0, hostBytes.Length);
            inBuffer.WriteInt32(0 + 4, 1);
            inBuffer.WriteIntPtr(0 + 8, data);
            System.Runtime.InteropServices.Marshal.Copy(hostBytes, 0, data, hostBytes.Length);

            inBuffer.WriteInt32(one, sizes.cbMaxSignature);
            inBuffer.WriteInt32(one + 4, 2);
            inBuffer.WriteIntPtr(one + 8, signature);

            SecurityBufferDescriptor[] inSecBufDesc = new SecurityBufferDescriptor[1] { new SecurityBufferDescriptor(inBufferPtr, 2) };
            status = SspiContext.MakeSignature(inContext, 0, inSecBufDesc, 0);
            if (status != SEC_E_OK)
            {
                ThrowError(status);
                return null;
            }

            // The call updates entry 1's size to the signature's actual length, and that many
            // bytes are copied from its pointer.
            int hostOutCount = inBuffer.ReadInt32(one);
            IntPtr outData = System.Runtime.InteropServices.Marshal.ReadIntPtr(inBufferPtr, one + 8);

            byte[] hostOutBytes = new byte[hostOutCount];
            System.Runtime.InteropServices.Marshal.Copy(outData, hostOutBytes, 0, hostOutCount);

            return hostOutBytes;
        }

        /// <summary>
        /// Decrypts one received message with the established context; qop receives the protection
        /// value the package reports.
        /// </summary>
        public byte[] DecryptData(byte[] hostBytes, out uint qop)
        {
            int one = 8 + IntPtr.Size;

            NativeBuffer inBuf = new NativeBuffer(hostBytes.Length + one * 2);
            IntPtr inBufPtr = inBuf.GetPointer();
            // Entry 0 starts empty (size 0, type 1, null pointer). Entry 1 (type 10) describes the
            // whole received message, which is copied in right after the two entries.
            inBuf.WriteInt32(0, 0);
            inBuf.WriteInt32(0 + 4, 1);
            inBuf.WriteIntPtr(0 + 8, IntPtr.Zero);
            inBuf.WriteInt32(one, hostBytes.Length);
            inBuf.WriteInt32(one + 4, 10);
            inBuf.WriteIntPtr(one + 8, new IntPtr(inBufPtr.ToInt64() + one * 2));
            inBuf.CopyFrom(hostBytes, 0, hostBytes.Length, one * 2);

            SecurityBufferDescriptor[] secBufferDesc = new SecurityBufferDescriptor[1] { new SecurityBufferDescriptor(inBufPtr, 2) };
            SecurityHandle[] context = new SecurityHandle[1] { _context };
            uint result = SspiContext.DecryptMessage(context, secBufferDesc, (uint) 0, out qop);
            if (result != SEC_E_OK)
            {
                ThrowError(result);
            }

            // After success, the bytes are taken from whatever size and pointer the call left in
            // entry 0.
            int outCount = inBuf.ReadInt32(0);
            int outCounter = inBuf.ReadInt32(0 + 4);
            byte[] hostOutBytes = new byte[outCount];

            IntPtr outBufPtr = System.Runtime.InteropServices.Marshal.ReadIntPtr(inBufPtr, 0 + 8);
            System.Runtime.InteropServices.Marshal.Copy(outBufPtr, hostOutBytes, 0, outCount);

            return hostOutBytes;
        }

        /// <summary>
        /// Encrypts hostBytes with the established context and the given qop. Returns entry 0's
        /// output bytes followed by entry 1's bytes. rc is true on success, and failures throw.
        /// </summary>
        public byte[] EncryptData(byte[] hostBytes, uint qop, out bool rc)
        {
            int one = 8 + IntPtr.Size;

            SecurityHandle[] context = new SecurityHandle[1] { _context };
            // Fixed 32768-byte area for entry 0; the message is placed right after it.
            int hostCount = 32768;

            // On 64-bit with a 10-byte message, the block is 32 + 32768 + 10 bytes and the message
            // starts at offset 32800.
            NativeBuffer inBuf = new NativeBuffer(one * 2 + hostCount + hostBytes.Length);
            IntPtr inBufPtr = inBuf.GetPointer();

            IntPtr data = new IntPtr(inBufPtr.ToInt64() + one * 2);
            IntPtr trailer = new IntPtr(data.ToInt64() + hostCount);

            // Entry 0 is a token-typed area of hostCount bytes; entry 1 is data-typed and points
            // to the copied message.
            inBuf.WriteInt32(0, hostCount);
            inBuf.WriteInt32(0 + 4, 2);
            inBuf.WriteIntPtr(0 + 8, data);

            inBuf.WriteInt32(one, hostBytes.Length);
            inBuf.WriteInt32(one + 4, 1);
            inBuf.WriteIntPtr(one + 8, trailer);

            System.Runtime.InteropServices.Marshal.Copy(hostBytes, 0, trailer, hostBytes.Length);

            SecurityBufferDescriptor[] secBuffers = new SecurityBufferDescriptor[1] { new SecurityBufferDescriptor(inBufPtr, 2) };
            uint result = SspiContext.EncryptMessage(context, qop, secBuffers, (uint) 0);
            switch (result)
            {
                case SEC_E_OK:
                    rc = true;
                    break;

                default:
                    rc = true;
                    ThrowError(result);
                    return null;
            }

            // Sizes and pointers are read back from both entries after the call, because the
            // package writes the lengths it actually used. The two ranges are then joined in entry
            // order.
            int outCount = inBuf.ReadInt32(0);
            IntPtr outBufPtr = System.Runtime.InteropServices.Marshal.ReadIntPtr(inBufPtr, 0 + 8);

            int trailerCount = inBuf.ReadInt32(one);
            IntPtr outTrailerPtr = System.Runtime.InteropServices.Marshal.ReadIntPtr(inBufPtr, one + 8);

            byte[] concatenatedBuffer = new byte[outCount + trailerCount];
            System.Runtime.InteropServices.Marshal.Copy(outBufPtr, concatenatedBuffer, 0, outCount);
            System.Runtime.InteropServices.Marshal.Copy(outTrailerPtr, concatenatedBuffer, outCount, trailerCount);
            return concatenatedBuffer;
        }
    }
}
