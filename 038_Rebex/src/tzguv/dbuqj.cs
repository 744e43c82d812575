/*
 * Holds a signed list body (version, algorithm, issuer, thisUpdate, optional nextUpdate, revoked
 * entries, extensions), built from issuer data and two times or read through the xlbgj callbacks.
 * Two of its elements are optional, so ecuha tracks them in indexShift to map raw indexes onto
 * fields. hkgcg demands the algorithm, issuer and thisUpdate, and wgofq leaves out null or empty
 * optional parts.
 */
using System;
using System.Collections;
using System.Security.Cryptography;

namespace tzguv;

internal class dbuqj : xlbgj
{
    private qrpxo version;
    private qnbce signatureAlgorithm;
    private hudli issuer;
    private teyad thisUpdate;
    private teyad nextUpdate;

    /// <summary>
    /// Number of optional elements (version, nextUpdate) read so far; nilog resets it to 0.
    /// </summary>
    private int indexShift;

    private fbvkl revokedCertificates = new fbvkl();
    private jlvor extensions = new jlvor();

    public qnbce nsofi => signatureAlgorithm;

    public bffmj hqaqj => issuer.kilgu;

    public DateTime qcoah => thisUpdate.puahu();

    /// <summary>
    /// Without nextUpdate the result is thisUpdate plus one day, e.g. 10:00 yields 10:00 the
    /// following day.
    /// </summary>
    public DateTime wmhrb
    {
        get
        {
            if (nextUpdate == null)
            {
                return thisUpdate.puahu().AddDays(1.0);
            }
            return nextUpdate.puahu();
        }
    }

    public fbvkl amtek => revokedCertificates;

    public jlvor pjubp => extensions;

    internal dbuqj(nlvws issuerInfo, qnbce algorithm, DateTime thisUpdateTime, DateTime nextUpdateTime)
    {
        // Built objects carry version 1, while parsed ones keep version null unless the input had
        // a jcewq-tagged first element.
        version = new qrpxo(1);
        signatureAlgorithm = algorithm;
        issuer = new hudli(issuerInfo.ocbfs());
        thisUpdate = new teyad(thisUpdateTime);
        nextUpdate = new teyad(nextUpdateTime);
    }

    internal dbuqj()
    {
    }

    void xlbgj.nilog(xkjxt tag, bool constructed, int index)
    {
        tsujt.xjvyx(xkjxt.fcdgo, tag, constructed);
        indexShift = 0;
    }

    xlbgj xlbgj.ecuha(xkjxt tag, bool constructed, int index)
    {
        if (index >= 65536)
        {
            if (index != 65536)
            {
                return null;
            }
            return new wmozy(extensions, 0);
        }
        switch (index - indexShift)
        {
            // A jcewq tag at raw index 0 is the optional version and shifts later indexes by one.
            // Example: after a version, raw index 1 gives 1 - 1 = 0 again, and with indexShift now
            // 1 it becomes the algorithm.
            case 0:
                if (indexShift == 0 && tag == xkjxt.jcewq)
                {
                    version = new qrpxo();
                    indexShift = 1;
                    return version;
                }
                return signatureAlgorithm = new qnbce();
            case 1:
                return issuer = new hudli();
            case 2:
                return thisUpdate = new teyad();
            case 3:
                // Slot 3 is either nextUpdate (tag hkskl or xprgp, only once) or the revoked list
                // (tag fcdgo); taking nextUpdate raises indexShift, so the next element lands on
                // slot 3 again and can be the list.
                if ((tag == xkjxt.hkskl || tag == xkjxt.xprgp) && nextUpdate == null)
                {
                    nextUpdate = new teyad();
                    indexShift++;
                    return nextUpdate;
                }
                if (tag == xkjxt.fcdgo)
                {
                    return revokedCertificates = new fbvkl();
                }
                return null;
            default:
                return null;
        }
    }

    void xlbgj.bgiyw(byte[] buffer, int offset, int count)
    {
    }

    void xlbgj.hkgcg()
    {
        if (signatureAlgorithm == null)
        {
            throw new CryptographicException("Signature not found in certificate.");
        }
        if (issuer == null)
        {
            throw new CryptographicException("Issuer algorithm not found in certificate.");
        }
        if (thisUpdate == null)
        {
            throw new CryptographicException("Update time not found in certificate.");
        }
    }

    void xlbgj.wgofq(nlmwj writer)
    {
        ArrayList arrayList = new ArrayList();
        if (version != null)
        {
            arrayList.Add(version);
        }
        arrayList.Add(signatureAlgorithm);
        arrayList.Add(issuer);
        arrayList.Add(thisUpdate);
        if (nextUpdate != null)
        {
            arrayList.Add(nextUpdate);
        }
        if (revokedCertificates.Count > 0)
        {
            arrayList.Add(revokedCertificates);
        }
        if (extensions.Count > 0)
        {
            arrayList.Add(new wmozy(extensions, 0));
        }
        writer.obqao(xkjxt.fcdgo, arrayList);
    }
}
