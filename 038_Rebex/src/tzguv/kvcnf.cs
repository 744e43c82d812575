/*
 * Holds a content type, an encryption algorithm identifier and optional encrypted content, built
 * from an hzyww and an algorithm or read from a sequence with elements 0 and 1 and context element
 * 0. Content taken from hzyww is the same wfylh object that hzyww holds, so both share it. sihcl
 * makes a copy that shares the type and algorithm objects but passes the content through euhar.
 */
using System.Security.Cryptography;

namespace tzguv;

internal class kvcnf : xlbgj
{
    private xyhcm contentType;

    private qnbce encryptionAlgorithm;

    private wfylh encryptedContent;

    public kvcnf sihcl()
    {
        return new kvcnf
        {
            contentType = contentType,
            encryptionAlgorithm = encryptionAlgorithm,
            encryptedContent = encryptedContent?.euhar()
        };
    }

    public xyhcm xgkrv => contentType;

    public qnbce fpyth => encryptionAlgorithm;

    public kvcnf()
    {
    }

    public kvcnf(hzyww content, qnbce algorithm)
    {
        contentType = new xyhcm(content.igcwg);
        encryptedContent = content.wfrmc();
        encryptionAlgorithm = algorithm;
    }

    internal wfylh xajbq()
    {
        return encryptedContent;
    }

    void xlbgj.nilog(xkjxt tag, bool constructed, int index)
    {
        tsujt.xjvyx(xkjxt.fcdgo, tag, constructed);
    }

    xlbgj xlbgj.ecuha(xkjxt tag, bool constructed, int index)
    {
        return index switch
        {
            0 => contentType = new xyhcm(), 
            1 => encryptionAlgorithm = new qnbce(), 
            65536 => new dltpa(encryptedContent = new wfylh(), 0, xkjxt.igfls), 
            _ => null, 
        };
    }

    void xlbgj.bgiyw(byte[] buffer, int offset, int count)
    {
    }

    void xlbgj.hkgcg()
    {
        if (contentType == null)
        {
            throw new CryptographicException("Content info does not contain a type.");
        }
        if (encryptionAlgorithm == null)
        {
            throw new CryptographicException("Content info does not contain an encryption algorithm.");
        }
    }

    void xlbgj.wgofq(nlmwj writer)
    {
        if (encryptedContent == null)
        {
            writer.bybgd(contentType, encryptionAlgorithm);
            return;
        }
        // cdjxl hands the wfylh to the writer as is, inside context tag 0 with kind fcdgo; when
        // content is null only type and algorithm are written.
        writer.bybgd(contentType, encryptionAlgorithm, new dltpa(new cdjxl(encryptedContent), 0, xkjxt.fcdgo));
    }

    internal qcbrk ntdue()
    {
        return encryptionAlgorithm.bxyst();
    }
}
