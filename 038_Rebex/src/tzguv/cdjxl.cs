/*
 * Wraps a wfylh so it can be given where an xlbgj is expected, for writing only: wgofq hands the
 * content straight to the writer, and every reading callback throws NotSupportedException.
 */
using System;
using System.Security.Cryptography;

namespace tzguv;

internal class cdjxl : xlbgj
{
    private readonly wfylh content;

    public cdjxl(wfylh value)
    {
        content = value;
    }

    void xlbgj.nilog(xkjxt tag, bool constructed, int index)
    {
        throw new NotSupportedException();
    }

    xlbgj xlbgj.ecuha(xkjxt tag, bool constructed, int index)
    {
        throw new NotSupportedException();
    }

    void xlbgj.bgiyw(byte[] buffer, int offset, int count)
    {
        throw new NotSupportedException();
    }

    void xlbgj.hkgcg()
    {
        throw new NotSupportedException();
    }

    void xlbgj.wgofq(nlmwj writer)
    {
        writer.bybgd(content);
    }
}
