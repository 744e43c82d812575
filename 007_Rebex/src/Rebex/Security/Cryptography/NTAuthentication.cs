/*
 * Drives the client side of an SSPI handshake through secur32.dll. The constructor acquires
 * outbound credentials for the named package, and any failure code throws. GetNextMessage is then
 * called repeatedly: first with a null challenge, later with each token from the server. It
 * returns the token to send and sets complete once SSPI reports that the exchange is finished.
 * _handle keeps the credentials, and _context keeps the security context, which the first call
 * creates and later calls reuse.
 */
namespace Rebex.Security.Cryptography
{
  using System;
  using System.Runtime.InteropServices;
  using System.Security;
  using System.Security.Permissions;

  internal class NTAuthentication
  {
    private const int SEC_I_CONTINUE_NEEDED = 590610;
    private const int SEC_E_OK = 0;

    #region Methods

    // Interop Methods

    [DllImport("secur32.dll", EntryPoint = "AcquireCredentialsHandle", SetLastError = true)]
    internal static extern int AcquireCredentialsHandle(string principal, string moduleName,
      CredentialUse usage, IntPtr logonID,
      AuthIdentity[] authData,
      IntPtr keyCallback, IntPtr keyArgument,
      ref SSPIHandle handle, out long timeStamp);

    [DllImport("secur32.dll", EntryPoint = "InitializeSecurityContext", SetLastError = true)]
    internal static extern int InitializeSecurityContext(ref SSPIHandle handle,
      SSPIHandle[] context,
      string targetName,
      ContextReq contextReq, int reserved1,
      DataRepresentation targetDataRep,
      SecBufferDesc[] input, int reserved2,
      ref SSPIHandle newContext,
      ref SecBufferDesc output,
      out int contextAttr,
      out long timeStamp);

    #endregion

    private static void ThrowExceptionForHR(int hr)
    {
      // The code is shown in hex, so -2146893054 appears as 0x8009030E. The exception also carries
      // the raw code.
      throw new ExternalException(string.Format("An error 0x{0:X} has occured in SSPI interop.", hr), hr);
    }

    #region Members

    private string _targetName;
    private DataRepresentation _drep;
    private SSPIHandle _handle = new SSPIHandle();
    private SSPIHandle _context = new SSPIHandle();

    #endregion

    #region Constructors

    [SecurityPermission(SecurityAction.Demand, UnmanagedCode = true)]
    public NTAuthentication(string package, DataRepresentation drep, string targetName,
      string userName, string password, string userDomain)
    {
      _targetName = targetName;
      _drep = drep;

      long timestamp;
      int errorCode;

      // A null or empty user name passes no identity at all, leaving SSPI to use the caller's own
      // logon.
      if (userName == null || userName.Length == 0)
      {
        errorCode = AcquireCredentialsHandle(null, package, CredentialUse.Outbound,
          IntPtr.Zero, null, IntPtr.Zero, IntPtr.Zero,
          ref _handle, out timestamp);
      }
      else
      {
        // A name such as "dom\name" or "dom/name" is split at the first backslash, or at the first
        // slash if there is no backslash, into Domain "dom" and UserName "name". The split
        // overrides the userDomain argument.
        int i = userName.IndexOf('\\');
        if (i < 0)
          i = userName.IndexOf('/');
        if (i >= 0)
        {
          userDomain = userName.Substring(0, i);
          userName = userName.Substring(i + 1);
        }

        AuthIdentity[] identity = new AuthIdentity[] { new AuthIdentity(userName, password, userDomain) };
        errorCode = AcquireCredentialsHandle(null, package, CredentialUse.Outbound,
          IntPtr.Zero, identity, IntPtr.Zero, IntPtr.Zero,
          ref _handle, out timestamp);
      }

      if (errorCode != SEC_E_OK)
        ThrowExceptionForHR(errorCode);
    }

    #endregion

    [SecurityPermission(SecurityAction.Demand, UnmanagedCode = true)]
    public byte[] GetNextMessage(byte[] challenge, out bool complete)
    {
      // prepare an incoming buffer for SSPI with the challenge
      SecBufferDesc[] input;
      UnmanagedBlockLite challengeBuffer = null;
      if (challenge != null)
      {
        // The block holds a 16-byte header plus the challenge: length at offset 0, type at offset
        // 4, and at offset 8 a pointer to offset 16 of the same block. The descriptor with count 1
        // points at this header.
        challengeBuffer = new UnmanagedBlockLite(challenge.Length + 2 * 8);

        // WEIRD UNMANAGED MEMORY MANIPULATION

        // first, write the length of the buffer at the beginning of the block
        challengeBuffer.WriteInt32(0, challenge.Length);

        // as a second token, put the type (2)
        challengeBuffer.WriteInt32(4, 2);

        // as a third token, put a pointer to the beginning of the next token
        // +--------+--------+----------+-------------
        // | len=N  | type=2 |  ptr=+16 | challenge ...
        // +--------+--------+----------+-------------

        challengeBuffer.WriteIntPtr(8, new IntPtr(challengeBuffer.ToIntPtr().ToInt64() + 16));

        // lastly, write the challenge
        challengeBuffer.CopyFrom(challenge, 0, challenge.Length, 16);

        input = new SecBufferDesc[] { new SecBufferDesc(challengeBuffer.ToIntPtr(), 1) };
      }
      else
      {
        input = null;
      }

      // same as above
      UnmanagedBlockLite responseBuffer = new UnmanagedBlockLite(12 * 1024 + 2 * 8);
      responseBuffer.WriteInt32(0, 12 * 1024);
      responseBuffer.WriteInt32(4, 2);
      responseBuffer.WriteIntPtr(8, new IntPtr(responseBuffer.ToIntPtr().ToInt64() + 16));
      SecBufferDesc output = new SecBufferDesc(responseBuffer.ToIntPtr(), 1);

      int attr;
      long time;
      int errorCode;
      // A zero _context means no context exists yet, so null is passed and SSPI creates one. Later
      // calls pass the stored context, and _context is updated by ref each time.
      SSPIHandle[] context = _context.IsZero ? null : new SSPIHandle[] { _context };
      errorCode = InitializeSecurityContext(ref _handle, context, _targetName,
        ContextReq.None, 0, _drep, input, 0, ref _context, ref output, out attr, out time);

      // Only SEC_E_OK (done) and SEC_I_CONTINUE_NEEDED (more round trips) count as success. Any
      // other code frees both blocks and throws, so the return below is never reached.
      switch (errorCode)
      {
        case SEC_E_OK:
          complete = true;
          break;

        case SEC_I_CONTINUE_NEEDED:
          complete = false;
          break;

        default:
          complete = true;
          if (challengeBuffer != null)
            challengeBuffer.Dispose();
          responseBuffer.Dispose();
          ThrowExceptionForHR(errorCode);
          return null;
      }

      // retrieve the result: same as above in reverse order

      int length = responseBuffer.ReadInt32(0);
      responseBuffer.ReadInt32(4);

      byte[] value = new byte[length];

      // Copies exactly the returned length from offset 16 before both unmanaged blocks are freed.
      responseBuffer.CopyTo(16, length, value, 0);

      if (challengeBuffer != null)
        challengeBuffer.Dispose();
      responseBuffer.Dispose();

      return value;
    }
  }
}
