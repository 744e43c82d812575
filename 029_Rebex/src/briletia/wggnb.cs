/*
 * Defines three handshake message types: a certificate list with a request context, a certificate
 * request that wraps an extension collection, and a signature with its algorithm. Each fixes its
 * message type in ivrwq and computes its body size in wzuvo. Each rejects a header of any other
 * type but accepts a null header. Each passes itself to its own visitor method in dkbnn. Most
 * accessors call nsozd() before returning state.
 */
using System;
using System.Collections.Generic;
using Rebex.Security;
using Rebex.Security.Certificates;
using Rebex.Security.Cryptography;

namespace briletia;

/// <summary>
/// TLS Certificate Message (https://datatracker.ietf.org/doc/html/rfc8446#section-4.4.2).
/// </summary>
internal class CertificateMessage : gzzfl
{
    public const string MessageName = "Certificate";

    [bsvfq]
    private ekhih<byte> requestContext;
    [bsvfq]
    private ekhih<auspn> certificateList;

    public CertificateMessage(qiumx header, ekhih<byte> certificateRequestContext, ekhih<auspn> certificateList)
        : base(header)
    {
        // A null header passes this check, which the two-argument constructor relies on.
        if ((header != null) && (header.cmlkj != ccgmz.wmvll))
            throw new ArgumentException("header");
        this.requestContext = certificateRequestContext;
        this.certificateList = certificateList;
    }

    public CertificateMessage(ekhih<byte> certificateRequestContext, ekhih<auspn> certificateList)
        : this(null, certificateRequestContext, certificateList)
    { }

    public ekhih<byte> RequestContext { get { this.nsozd(); return this.requestContext; } }

    public ekhih<auspn> CertificateList { get { this.nsozd(); return this.certificateList; } }

    /// <summary>
    /// Example: an empty request context and a certificate list sized by cybhk.hjauy at 500 bytes
    /// give 1 + 0 + 3 + 500 = 504.
    /// </summary>
    protected override int wzuvo()
    {
        return 1 /* request context length */ + RequestContext.phksg /* request context */ + 3 /* certificate list length */
            + cybhk.hjauy(this.CertificateList);
    }

    protected override ccgmz ivrwq()
    {
        return ccgmz.wmvll;
    }

    public override string pfmxh()
    {
        this.nsozd();
        return Resources.Protocol_Tls13MessageNameCertificate;
    }

    protected override kiorn<ynaap> dkbnn(tiwdt visitor)
    {
        return visitor.xacnz(this);
    }

    public override string ToString()
    {
        return llljz.vcgyb(this, new judlw()).ToString();
    }
}

/// <summary>
/// TLS CertificateRequest Message (https://datatracker.ietf.org/doc/html/rfc8446#section-4.3.2).
/// </summary>
internal class CertificateRequestMessage : gzzfl, uiftc, IDisposable
{
    public const string MessageName = "CertificateRequest";

    [bsvfq]
    private ekhih<byte> requestContext;
    private uiftc extensions;

    public CertificateRequestMessage(qiumx header, ekhih<byte> requestContext, uiftc extensions) : base(header)
    {
        if (extensions == null)
            throw new ArgumentNullException(Resources.ArgumentNull_Value);
        if ((header != null) && (header.cmlkj != ccgmz.hxuru))
            throw new ArgumentException("header");

        this.requestContext = requestContext;
        this.extensions = extensions;
    }

    public CertificateRequestMessage(ekhih<byte> requestContext, uiftc extensions)
        : this(null, requestContext, extensions) { }

    public ekhih<byte> RequestContext { get{ this.nsozd(); return this.requestContext; } }

    /// <summary>
    /// These uiftc members delegate to the wrapped collection after nsozd(), so changes made
    /// through zsbme or pivoo act on that collection.
    /// </summary>
    public IEnumerable<hbidj> pberh { get { this.nsozd(); return this.extensions.pberh; } }

    public oyrcz<hbidj> ofale { get { this.nsozd(); return this.extensions.ofale; } }

    public int rhgzq { get { this.nsozd(); return this.extensions.rhgzq; } }

    public oyrcz<hbidj> bptci(gkhji extensionKind)
    {
        this.nsozd();
        return this.extensions.bptci(extensionKind);
    }

    public int omjub()
    {
        this.nsozd();
        return this.extensions.omjub();
    }

    public bool xjxvp(gkhji extensionKind)
    {
        this.nsozd();
        return this.extensions.xjxvp(extensionKind);
    }

    public void zsbme(hbidj extension)
    {
        this.nsozd();
        this.extensions.zsbme(extension);
    }

    public void pivoo()
    {
        this.nsozd();
        this.extensions.pivoo();
    }

    /// <summary>
    /// mtkwa is the flag the CertificateVerifyMessage constructor rejects as empty, so this returns
    /// true when the context is not empty.
    /// </summary>
    public bool HasRequestContext()
    {
        this.nsozd();
        return !this.requestContext.mtkwa ;
    }

    public override string pfmxh()
    {
        this.nsozd();
        return Resources.Protocol_Tls13MessageNameCertificateRequest;
    }

    public override string ToString()
    {
        this.nsozd();
        return llljz.peugz(this, new judlw()).ToString();
    }

    protected override kiorn<ynaap> dkbnn(tiwdt visitor)
    {
        return visitor.jknpc(this);
    }

    /// <summary>
    /// Example: a 0-byte context and extensions whose omjub() is 10 give 1 + 0 + 2 + 10 = 13.
    /// </summary>
    protected override int wzuvo()
    {
        return 1 +RequestContext.phksg + 2 +omjub();
    }

    protected override ccgmz ivrwq()
    {
        return ccgmz.hxuru;
    }

    /// <summary>
    /// The message disposes the extension collection it was given, so that collection should not be
    /// used after the message is disposed.
    /// </summary>
    protected override void dzwtq(bool disposing)
    {
        if (disposing)
        {
            uiftc currentExtensions = this.extensions;
            if (currentExtensions != null)
                currentExtensions.Dispose();
        }
        base.dzwtq(disposing);
    }
}

/// <summary>
/// TLS CertificateVerify Message (https://datatracker.ietf.org/doc/html/rfc8446#section-4.4.3).
/// </summary>
internal class CertificateVerifyMessage : gzzfl
{
    public const string MessageName = "CertificateVerify";

    private readonly tpmdj algorithm;
    [bsvfq]
    private ekhih<byte> signature;

    public CertificateVerifyMessage(qiumx header, tpmdj algorithm, ekhih<byte> signature) : base(header)
    {
        if ((header != null) && (header.cmlkj != ccgmz.rhdig))
            throw new ArgumentException("header");
        // An empty signature is refused before the algorithm is passed to okswl.gtclh.
        if (signature.mtkwa)
            throw new ArgumentException(Resources.EmptyValueNotAllowed);

        okswl.gtclh(algorithm);
        this.algorithm = algorithm;
        this.signature = signature;
    }

    public CertificateVerifyMessage(tpmdj algorithm, ekhih<byte> signature)
        : this(null, algorithm, signature) { }

    public tpmdj Algorithm { get { this.nsozd(); return this.algorithm; } }

    public ekhih<byte> Signature { get { this.nsozd(); return this.signature; } }

    public override string pfmxh()
    {
        return Resources.Protocol_Tls13MessageNameCertificateVerify;
    }

    public override string ToString()
    {
        return llljz.sxqvr(this, new judlw()).ToString();
    }

    /// <summary>
    /// Example: a 256-byte signature gives 4 + 256 = 260.
    /// </summary>
    protected override int wzuvo()
    {
        return 4 + Signature.phksg;
    }

    protected override ccgmz ivrwq()
    {
        return ccgmz.rhdig;
    }

    protected override kiorn<ynaap> dkbnn(tiwdt visitor)
    {
        return visitor.rzdur(this);
    }
}
