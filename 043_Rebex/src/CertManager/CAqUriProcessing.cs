using System;
using System.Collections.Generic;

// ReSharper disable once CheckNamespace
namespace CertManager;

/// <summary>
/// Represents an operation using the specified certificate access URI.
/// </summary>
public class CaUriOperation
{
    /// <summary>
    /// Certificate Access URI.
    /// </summary>
    public CaUri CaUri { get; }

    internal CaUriOptions InternalOptions { get; }

    /// <summary>
    /// Certificate chain to be used.
    /// </summary>
    public CertificateChain? CertificateChain { get; internal set; }

    /// <summary>
    /// Certificate selector delegate.
    /// </summary>
    public CaUriChainHandler? CertificateChainHandler
    {
        get => InternalOptions.CertificateChainDelegate;
        set => InternalOptions.CertificateChainDelegate = value;
    }

    /// <summary>
    /// Certificate validation delegate.
    /// </summary>
    public Action<CaUriCertificateValidationContext>? CertificateValidationHandler;

    internal CaUriOperation(CaUri uri, CaUriOptions? options)
    {
        this.CaUri = uri ?? throw new ArgumentNullException(nameof(uri));
        // The options are cloned so that setting CertificateChainHandler on this operation does
        // not change the caller's options object.
        this.InternalOptions = options?.Clone() ?? new();
    }

    /// <inheritdoc />
    public override string ToString()
    {
        return CaUri.ToString();
    }
}

/// <summary>
/// Holds either a chain with Error None or an error code with an optional exception, never both.
/// </summary>
internal readonly struct CertificateChainResult
{
    public readonly CaUriError Error;
    public readonly Exception? InnerException;
    public readonly CertificateChain? Result;

    public CertificateChainResult(CaUriError value, Exception? error = null) : this(value, error, null) { }
    public CertificateChainResult(CertificateChain result) : this(CaUriError.None, null, result) { }

    private CertificateChainResult(CaUriError value, Exception? error, CertificateChain? result)
    {
        Error = value;
        InnerException = error;
        Result = result;
    }
}

/// <summary>
/// This delegate is used to  select a certificate chain.
/// </summary>
/// <param name="uri">Certificate Access URI</param>
/// <param name="certificates">Candidate certificates</param>
/// <returns>Selected certificate chain if any were selected or null if no certificate chain.</returns>
/// <remarks>
/// The delegate is not called if there is no chain to choose from.
/// </remarks>
public delegate CertificateChain? CaUriChainHandler(CaUri uri, IList<CertificateChain> certificates);

/// <summary>
/// Represents a certificate validation context.
/// </summary>
public struct CaUriCertificateValidationContext
{
    /// <summary>
    /// Context.
    /// </summary>
    public CaUriOperation Operation;
    /// <summary>
    /// Leaf certificate.
    /// </summary>
    public CertificateChain Leaf;
    /// <summary>
    /// Issuer certificate.
    /// </summary>
    public CertificateChain Issuer;
    /// <summary>
    /// Creates a new instance of the <see cref="CaUriCertificateValidationContext"/> structure.
    /// </summary>
    /// <param name="operation">Context.</param>
    /// <param name="leaf">Leaf certificate.</param>
    /// <param name="issuer">Issuer certificate.</param>
    public CaUriCertificateValidationContext(CaUriOperation operation, CertificateChain leaf, CertificateChain issuer)
    {
        Operation = operation;
        Leaf = leaf;
        Issuer = issuer;
    }
}
