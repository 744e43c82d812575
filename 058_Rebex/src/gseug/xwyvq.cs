/*
 * Holds one set of password-hash parameters, namely hash bytes, algorithm, salt bytes and salt
 * order, exposed through read-only properties, with the backing fields hidden from the debugger.
 */
using System.Diagnostics;
using Rebex.Security.Cryptography;
using Rebex.SftpServer.Config;

namespace gseug;

public class xwyvq
{
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private readonly byte[] hash;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private readonly HashingAlgorithmId hashAlgorithm;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private readonly byte[] salt;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private readonly SaltOrder saltOrder;

    public byte[] muznw => hash;

    public HashingAlgorithmId jhoap => hashAlgorithm;

    public byte[] gwccm => salt;

    public SaltOrder fxtul => saltOrder;

    /// <summary>
    /// A null hash or salt throws; the arrays are kept as given, so later changes to them by the
    /// caller show through this object.
    /// </summary>
    public xwyvq(byte[] hash, HashingAlgorithmId hashAlg, byte[] salt, SaltOrder saltOrder)
    {
        this.hash = hash ?? throw new System.ArgumentNullException(huozyelh.audeb);
        hashAlgorithm = hashAlg;
        this.salt = salt ?? throw new System.ArgumentNullException(huozyelh.ukbfc);
        this.saltOrder = saltOrder;
    }
}
