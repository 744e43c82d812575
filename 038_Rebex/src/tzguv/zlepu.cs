/*
 * Holds a single object identifier in a one-element sequence. etocq encodes it with nlmwj.iuimf,
 * and icidz fills it from bytes with tsujt.oofeq. While reading, only element 0 is accepted and
 * replaces commitmentTypeId; any other index gets null.
 */
using System.Security.Cryptography;

namespace tzguv;

public class zlepu : xlbgj
{
    public const string besbn = "1.2.840.113549.1.9.16.2.16";

    private xyhcm commitmentTypeId;

    public wizuq zkitu => commitmentTypeId.tjnat;

    public zlepu(wizuq typeId)
    {
        commitmentTypeId = new xyhcm(typeId);
    }

    internal zlepu()
    {
        commitmentTypeId = new xyhcm();
    }

    public byte[] etocq()
    {
        return nlmwj.iuimf(this);
    }

    internal void icidz(byte[] data)
    {
        tsujt.oofeq(this, data);
    }

    void xlbgj.nilog(xkjxt tag, bool constructed, int index)
    {
        tsujt.xjvyx(xkjxt.fcdgo, tag, constructed);
    }

    xlbgj xlbgj.ecuha(xkjxt tag, bool constructed, int index)
    {
        if (index != 0)
        {
            return null;
        }
        return commitmentTypeId = new xyhcm();
    }

    void xlbgj.bgiyw(byte[] buffer, int offset, int count)
    {
    }

    void xlbgj.hkgcg()
    {
        if (commitmentTypeId == null)
        {
            throw new CryptographicException("CommitmentTypeIndication does not contain commitment type ID.");
        }
    }

    /// <summary>
    /// The identifier is written as the only member of an fcdgo-tagged sequence, matching what
    /// ecuha accepts when reading.
    /// </summary>
    void xlbgj.wgofq(nlmwj writer)
    {
        writer.obqao(xkjxt.fcdgo, new xlbgj[] { commitmentTypeId });
    }
}
