using Rebex.Net.Tls13;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Threading;

#nullable disable

namespace przdo;

/// <summary>
/// Represents 'Certificate' structure. Contains a certificate and a set of certificate extensions.
/// </summary>
internal struct pxjfb : IEquatable<pxjfb>, fdayw, IDisposable
{
    /// <summary>
    /// Name of the 'Certificate' structure.
    /// </summary>
    public const string pswuf = "CertificateEntry";

    [xueel]
    private fdayw extensionTable;

    /// <summary>
    /// Gets a type of the certificate entry.
    /// </summary>
    public ecunz geejo { get; }

    /// <summary>
    /// Gets x509 certificate (encoded in DER format).
    /// Do not use this property directly, use method <see cref="M:przdo.pxjfb.louvt" /> instead.
    /// </summary>
    public grzng<byte> btlef { get; }

    /// <summary>
    /// Gets raw data of cert-chain.
    /// Do not use this property directly, use method <see cref="M:przdo.pxjfb.louvt" /> instead.
    /// </summary>
    public grzng<byte> qzkgb { get; }

    public pxjfb(ecunz entryType, grzng<byte> certificate, grzng<byte> certificateChain, fdayw extensions)
    {
        // Clears every field first; a struct constructor must assign all of them before any check
        // can throw.
        this = default(pxjfb);
        // An entry of type tpskr needs the DER certificate in btlef; the chain bytes may be
        // absent.
        if (entryType == ecunz.tpskr && certificate.kmqvk)
        {
            throw new ArgumentNullException(gp.he(40841));
        }

        // An entry of type 0 is stored as the raw cert-chain, so qzkgb must be present for it.
        if (entryType == 0 && certificateChain.kmqvk)
        {
            throw new ArgumentNullException(gp.he(40880));
        }

        // Only type 0 and tpskr are accepted; any other entry type is rejected before any field is
        // set.
        if (entryType != 0 && entryType != ecunz.tpskr)
        {
            throw new ArgumentException(gp.he(57426));
        }

        geejo = entryType;
        btlef = certificate;
        qzkgb = certificateChain;
        extensionTable = extensions;
    }

    /// <summary>
    /// Gets a byte range containing the certificate data of this entry.
    /// </summary>
    /// <returns>The raw cert-chain data for the default entry type, otherwise the x509 certificate (encoded in DER format).</returns>
    public grzng<byte> louvt()
    {
        // Type 0 returns the raw chain and every other accepted type returns the certificate, so
        // callers never need to check geejo themselves.
        if (geejo != 0)
        {
            return btlef;
        }

        return qzkgb;
    }

    #region Implementation of fdayw
    public IEnumerable<uucuq> veevm => extensionTable.veevm;

    public krgyz<uucuq> zcatx => extensionTable.zcatx;

    public int rprtd => extensionTable.rprtd;

    public fdayw pvcyh => extensionTable;

    public krgyz<uucuq> jeqty(rwvrz extensionType)
    {
        return pvcyh.jeqty(extensionType);
    }

    public int qzytk()
    {
        return pvcyh.qzytk();
    }

    public bool kxeer(rwvrz extensionType)
    {
        return pvcyh.kxeer(extensionType);
    }

    public void ffwpa(uucuq extension)
    {
        extensionTable.ffwpa(extension);
    }

    public void vzzaw()
    {
        extensionTable.vzzaw();
    }
    #endregion

    #region Implementation of IEquatable<pxjfb>
    /// <inheritdoc />
    public bool Equals(pxjfb other)
    {
        if (geejo == other.geejo && btlef.Equals(other.btlef) && qzkgb.Equals(other.qzkgb))
        {
            // Compares the extension sequences with their own Equals; entries are equal only when
            // that call says so.
            return veevm.Equals(other.veevm);
        }

        return false;
    }
    #endregion

    /// <inheritdoc />
    public override bool Equals(object obj)
    {
        if (obj == null)
        {
            return false;
        }

        if (obj is pxjfb)
        {
            return Equals((pxjfb)obj);
        }

        return false;
    }

    /// <inheritdoc />
    public override int GetHashCode()
    {
        // Combines the fields with the usual multiply-by-397 and XOR pattern, in the same order
        // that Equals compares them.
        return (((((((int)geejo * 397) ^ btlef.GetHashCode()) * 397) ^ qzkgb.GetHashCode()) * 397) ^ veevm.GetHashCode());
    }

    /// <inheritdoc />
    public override string ToString()
    {
        return mafkx.szbuo(this, new pvztf()).ToString();
    }

    /// <summary>
    /// Dispose extensions.
    /// </summary>
    public void Dispose()
    {
        fdayw extensions = extensionTable;
        // Only the caller whose CompareExchange swaps the table to null disposes it. A second or
        // concurrent Dispose sees null and returns, so the table is released once.
        if (extensions == null || Interlocked.CompareExchange(ref extensionTable, null, extensions) == null)
        {
            return;
        }

        extensions.Dispose();
    }
}
