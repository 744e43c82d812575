/*
 * Opens a local named pipe to an SSH agent and moves raw bytes over it, implementing jeddj so that
 * ecvvd connects, pabrr writes, hgacl reads and Dispose closes. The pipe name is either the fixed
 * eraco name or a Pageant-style name built once, lazily and thread-safely, by the nested gyocp.
 * gyocp combines the current user's login with a SHA-256 hash over a buffer passed through
 * CryptProtectMemory. The only state is the pipe stream field, set by ecvvd and cleared by wwkfp.
 */
namespace tvxml 
{
    using System;
    using System.IO;
    using System.IO.Pipes;
    using System.Runtime.InteropServices;
    using System.Security.Cryptography;
    using System.Security;
    using System.Text;
    using System.Threading;

    /// <summary>
    /// Provides tools for communicating with plain Pageant.
    /// </summary>
    internal struct mypeg : jeddj, IDisposable
    {
        public const string eraco = "openssh-ssh-agent";
        private const string GetUserNameExFailedMessage = "Cannot connect to Pageant pipe. Method GetUserNameExW failed with error: '{0:x8}'.";
        private const string GetUserNameFailedMessage = "Cannot connect to Pageant pipe. Method GetUserName failed with error: '{0:x8}'.";

        private PipeStream pipeStream;

        public void ecvvd(adwzr agentType, int timeout)
        {
            // Agent type gyica selects the fixed eraco pipe; any other type uses the Pageant name,
            // which is empty when kqosd.pzrvs is false.
            var pipeName = agentType == adwzr.gyica
                            ? eraco
                            : gyocp.mgfvq.Value;

            var pipeClientStream = new NamedPipeClientStream(pipeName);

            // No server name is given, so the pipe is on the local machine; Connect waits up to
            // timeout milliseconds and throws TimeoutException when it expires.
            pipeClientStream.Connect( timeout );

            pipeStream = pipeClientStream;
        }

        public void wwkfp()
        {
            Stream myPipeStream = this.pipeStream;
            
            // The field is cleared before closing, so a second wwkfp or Dispose finds null and
            // does nothing.
            this.pipeStream = null;

            if( myPipeStream != null )
            {
                myPipeStream.Close();
            }
        }

        public int pabrr(mepqk<byte> data)
        {
            // Write does not return number of written bytes so
            // all of data.Count is reported as written
            this.pipeStream.Write( data.whulm, data.fqmna, data.nmlyf );
            // Stream.Write returns nothing, so success means all of data.nmlyf was sent.
            return data.nmlyf;
        }

        public int hgacl(mepqk<byte> buffer)
        {
            // Returns the count from Stream.Read; 0 means the pipe reached end of stream, which
            // ayrno treats as an empty or truncated reply.
            return this.pipeStream.Read( buffer.whulm, buffer.fqmna, buffer.nmlyf );
        }

        public void Dispose()
        {
            this.wwkfp();
        }

        internal static class gyocp
        {
            internal const uint jwgpe = 234u;

            public const int qmjll = 122; // 0x7A
            public const int zzurc = 8;
            public const int gbypi = 16;
            public const int xiqsg = 1;
            public const string pkkhw = "pageant";
            public const string ehjlx = "pageant.{0}.{1}";

            [tzvij]
            public static mepqk<byte> cbose = (mepqk<byte>)Encoding.ASCII.GetBytes("Pageant");
            /// <summary>
            /// The &amp; applies after the additions, so this rounds the length plus one up to a
            /// multiple of 16: "Pageant" is 7 bytes, 7+1 = 8, rounded up to 16.
            /// </summary>
            public static readonly int jjuif = cbose.nmlyf + 1 + 16 - 1 & -16;

            //Calculates agent pipe path "pageant.<login>.<SHA256(identities)>"
            public static Lazy<string> mgfvq = new Lazy<string>( BuildPipeName, LazyThreadSafetyMode.ExecutionAndPublication );

            private static string BuildPipeName()
            {
                // Skips all Win32 calls and returns an empty name when kqosd.pzrvs is false.
                if (!kqosd.pzrvs)
                {
                    return string.Empty;
                }

                string login = GetPrincipalLogin();
                string privateBufferHash = ComputeCapabilityHash();

                return string.Format( ehjlx, login, privateBufferHash );
            }

            private static string ComputeCapabilityHash()
            {
                mepqk<byte> privateBufferBytes  = mepqk<byte>.vgorb;
                mepqk<byte> lengthBytes = mepqk<byte>.vgorb;
                try
                {
                    // The window is exactly jjuif bytes, and jjuif is a multiple of 16, as the
                    // block-size rule noted below requires.
                    privateBufferBytes = tsajv.hrcak<byte>(lpqcd<byte>.ytkhk.Rent(jjuif), 0, jjuif);
                    dolmw.ocvnq<byte>(privateBufferBytes);
                    // The ASCII bytes of "Pageant" go to the front of the buffer before it is
                    // protected.
                    cbose.dztlh(privateBufferBytes);

                    // Create secured memory
                    // Take into acount that crypt32 wants size that is a multiple of CRYPTPROTECTMEMORY_BLOCK_SIZE
                    xnlnu sharedMemory = (xnlnu)privateBufferBytes;
                    try
                    {
                        // The pointer and size come from the xnlnu view; fripj runs in the finally
                        // block even if the protection call throws.
                        CryptProtectMemory(
                            sharedMemory.ixndb (),
                            (uint)sharedMemory.dgbfk, 
                            1u /* CRYPTPROTECTMEMORY_CROSS_PROCESS */);
                    }
                    finally
                    {
                        sharedMemory.fripj();
                    }

                    // Now we calculate the hash
                    using (fdcuu sha256 = new fdcuu(Rebex.Security.Cryptography.HashingAlgorithmId.SHA256 ))
                    using (rgdie hashStream = sha256.unhsg())
                    {
                        lengthBytes = tsajv.hrcak<byte>(lpqcd<byte>.ytkhk.Rent(4), 0, 4);
                        // The length written is privateBufferBytes.nmlyf, which is 16 for
                        // "Pageant", stored in a separately rented 4-byte buffer.
                        auwxi.wuvzl(lengthBytes.whulm, 0, privateBufferBytes.nmlyf );
                        // the hash covers the 4-byte length of the protected buffer followed by the buffer itself
                        hashStream.caobq(lengthBytes.whulm, 0, lengthBytes.nmlyf);
                        hashStream.caobq(privateBufferBytes.whulm, privateBufferBytes.fqmna, privateBufferBytes.nmlyf);

                        return shyef.gxtwg( hashStream.bcboi() );
                    }
                }
                finally
                {
                    // Each buffer is returned with clearing requested, and only if it was actually
                    // rented.
                    if (!privateBufferBytes.nknkp)
                    {
                        lpqcd<byte>.ytkhk.Return( privateBufferBytes.whulm, true );
                    }
                    if (!lengthBytes.nknkp)
                    {
                        lpqcd<byte>.ytkhk.Return(lengthBytes.whulm, true);
                    }
                }
            }

            private static string GetPrincipalLogin()
            {
                mepqk<char> chars = mepqk<char>.vgorb;

                try
                {
                    // we calculate pipe path with OpenSSH-like name
                    // pageant.<login>.<privateBufferFingerPrint>
                    // ignore host - there won't be name resolution for it at default path
                    uint nameLength = 0;

                    // The first call passes a null buffer only to learn the required length in
                    // nameLength.
                    GetUserNameExW(
                        8, // NameUserPrincipal
                        null, 
                        ref nameLength );

                    int lastError = Marshal.GetLastWin32Error();
                    // Any error other than jwgpe from the size query leads to the plain login name
                    // from GetLoginName instead.
                    if( lastError != jwgpe )
                    {
                        return GetLoginName();
                    }

                    chars = tsajv.hrcak<char>(lpqcd<char>.ytkhk.Rent((int)nameLength), 0, (int)nameLength);

                    byte result = GetUserNameExW(
                        8, // NameUserPrincipal
                        chars.whulm, 
                        ref nameLength );

                    int hr = Marshal.GetLastWin32Error();

                    // hr is read right after the call because later calls could overwrite the last
                    // Win32 error.
                    if (result == 0)
                    {
                        throw new svfwb( shyef.sbrqz( GetUserNameExFailedMessage, hr ) );
                    }

                    // Find the position of the @ symbol (we only want the "login" part of the principal name)
                    int atSignPos = Array.IndexOf<char>(chars.whulm, '@');
                    // "user@domain" becomes "user"; without an '@', the last character, taken as
                    // the terminator, is dropped.
                    mepqk<char> upn = atSignPos > -1 ? chars.eubzq(0, atSignPos ) : chars.eubzq(0, chars.nmlyf - 1);

                    return new string( upn.whulm, upn.fqmna, upn.nmlyf );
                }
                finally
                {
                    if (!chars.nknkp)
                    {
                        lpqcd<char>.ytkhk.Return( chars.whulm, true );
                    }
                }
            }

            [SecuritySafeCritical]
            private static string GetLoginName()
            {
                mepqk<char> pathName = mepqk<char>.vgorb;

                try
                {
                    uint size = 0;

                    // Same two-call pattern: first learn the size with a null buffer, then fill a
                    // rented buffer.
                    GetUserNameW( null, ref size );

                    int le = Marshal.GetLastWin32Error();
                    // The size query must fail with exactly qmjll; any other code is raised with
                    // that code in the message.
                    if (le != gyocp.qmjll/*0x7A*/)
                    {
                        throw new svfwb(shyef.sbrqz( GetUserNameFailedMessage, le ));
                    }

                    pathName = tsajv.hrcak<char>(lpqcd<char>.ytkhk.Rent((int)size), 0, (int)size);

                    if (GetUserNameW(pathName.whulm, ref size) == 0)
                    {
                        int hr = Marshal.GetLastWin32Error();

                        throw new svfwb(shyef.sbrqz(GetUserNameFailedMessage, hr));
                    }

                    // size counts the terminating null, so the last character is dropped from the
                    // returned name.
                    return new string(pathName.whulm, pathName.fqmna, pathName.nmlyf - 1);
                }
                finally
                {
                    if (!pathName.nknkp)
                    {
                        lpqcd<char>.ytkhk.Return(pathName.whulm, true);
                    }
                }
            }

            /// <summary>
            /// SetLastError = true is what makes the later Marshal.GetLastWin32Error calls return
            /// this function's error.
            /// </summary>
            [DllImport("secur32.dll", SetLastError = true, CharSet = CharSet.Unicode, ExactSpelling = true, EntryPoint = "GetUserNameExW" )]
            public static extern byte GetUserNameExW(int nameFormat, [Out] char[] lpNameBuffer, ref uint nSize);

            [DllImport ("crypt32.dll", SetLastError = true, ExactSpelling = true, EntryPoint = "CryptProtectMemory" )]
            public static extern int CryptProtectMemory(nint pDataIn, uint cbDataIn, uint dwFlags);

            [DllImport ("advapi32.dll", SetLastError = true, CharSet = CharSet.Unicode, ExactSpelling = true, EntryPoint = "GetUserNameW" )]
            public static extern int GetUserNameW([Out] char[] lpBuffer, ref uint nSize);
        }
    }
}
