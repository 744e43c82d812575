/*
 * Holds a version, subject name, public key info and an attribute set, filled through the cvlzo
 * and nndok setters or by reading a sequence whose elements 0 to 2 go to the first three fields
 * and whose context element 0 goes into the attribute set. hkgcg requires those three, then runs
 * qwgtr on the key info and rdvsx on the attributes. wgofq adds the attribute set, tagged 0 with
 * xkjxt.thsgm, only when it is not empty.
 */
using System.Security.Cryptography;

namespace tzguv;

internal class esqqe : xlbgj
{
    private qrpxo version;

    private hudli subject;

    private atias publicKeyInfo;

    private vifci attributes = new vifci();

    internal esqqe()
    {
        version = new qrpxo(0);
    }

    public bffmj cvlzo
    {
        get
        {
            return subject.kilgu;
        }
        // Setting null clears the subject, which hkgcg then rejects.
        set
        {
            if (value == null)
            {
                subject = null;
                return;
            }
            subject = new hudli(value);
        }
    }

    public vifci aliuh => attributes;

    public atias nndok
    {
        get
        {
            return publicKeyInfo;
        }
        set
        {
            publicKeyInfo = value;
        }
    }

    void xlbgj.nilog(xkjxt tag, bool constructed, int index)
    {
        tsujt.xjvyx(xkjxt.fcdgo, tag, constructed);
    }

    xlbgj xlbgj.ecuha(xkjxt tag, bool constructed, int index)
    {
        return index switch
        {
            0 => version = new qrpxo(), 
            1 => subject = new hudli(), 
            2 => publicKeyInfo = new atias(), 
            65536 => new dltpa(attributes, 0, xkjxt.thsgm), 
            _ => null, 
        };
    }

    void xlbgj.bgiyw(byte[] buffer, int offset, int count)
    {
    }

    void xlbgj.hkgcg()
    {
        if (version == null)
        {
            throw new CryptographicException("Version not found in public key and challenge.");
        }
        if (subject == null)
        {
            throw new CryptographicException("Subject not found in public key and challenge.");
        }
        if (publicKeyInfo == null)
        {
            throw new CryptographicException("Public key info not found in public key and challenge.");
        }
        publicKeyInfo.qwgtr();
        attributes.rdvsx();
    }

    void xlbgj.wgofq(nlmwj writer)
    {
        if (attributes.Count == 0)
        {
            writer.bybgd(version, subject, publicKeyInfo);
        }
        else
        {
            writer.bybgd(version, subject, publicKeyInfo, new dltpa(attributes, 0, xkjxt.thsgm));
        }
    }
}
