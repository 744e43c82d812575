/*
 * Holds a content type and optional encoded content, built from an hzyww or read from a sequence
 * whose element 0 is the type and whose context element 0 is the content. A null hzyww gives type
 * 1.2.840.113549.1.7.1 with no content. detached keeps the type but leaves the content out, and
 * wgofq then writes the type alone.
 */
using System.Security.Cryptography;

namespace tzguv;

internal class xlhnp : xlbgj
{
    private xyhcm contentType;

    private wfylh encodedContent;

    public xyhcm nqdfo => contentType;

    public xlhnp()
    {
    }

    public xlhnp(hzyww content, bool detached)
    {
        if (content == null)
        {
            contentType = new xyhcm("1.2.840.113549.1.7.1");
            return;
        }
        contentType = new xyhcm(content.igcwg);
        if (!detached)
        {
            // This is the same wfylh object the hzyww holds, not a copy.
            encodedContent = content.wfrmc();
        }
    }

    public wfylh fywnk()
    {
        return encodedContent;
    }

    public void zoqzf(wfylh content)
    {
        encodedContent = content;
    }

    /// <summary>
    /// The copy shares the contentType object but passes the content through euhar.
    /// </summary>
    public xlhnp tvvrw()
    {
        xlhnp copy = new xlhnp();
        copy.contentType = contentType;
        if (encodedContent != null)
        {
            copy.encodedContent = encodedContent.euhar();
        }
        return copy;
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
            65536 => new wmozy(encodedContent = new wfylh(), 0), 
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
    }

    void xlbgj.wgofq(nlmwj writer)
    {
        if (encodedContent == null)
        {
            writer.bybgd(contentType);
        }
        else
        {
            writer.bybgd(contentType, new wmozy(encodedContent, 0));
        }
    }
}
