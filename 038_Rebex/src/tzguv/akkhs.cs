/*
 * Holds a sequence of six optional context-tagged fields and reads it element by element through
 * the xlbgj callbacks. ecuha creates each field's object only when its tag arrives, so any field
 * whose tag never appears stays null. The public getters turn a null flag into false and a null
 * onlySomeReasons into default(xsskp), so an absent field and a false or empty one read the same.
 * wgofq writes the fields back.
 */
using System.Security.Cryptography;

namespace tzguv;

internal class akkhs : xlbgj
{
    private tpeaz distributionPoint;

    private hilpt onlyUserCertificates;

    private hilpt onlyCaCertificates;

    private xhvib onlySomeReasons;

    private hilpt indirectCrl;

    private hilpt onlyAttributeCertificates;

    public tpeaz bsoyu => distributionPoint;

    public bool kjqkv => onlyUserCertificates?.ibjtv() ?? false;

    public bool iwzzv => onlyCaCertificates?.ibjtv() ?? false;

    public bool xrlvk => indirectCrl?.ibjtv() ?? false;

    public bool zgwwf => onlyAttributeCertificates?.ibjtv() ?? false;

    public xsskp qpjvo => ((onlySomeReasons != null) ? ((xsskp)onlySomeReasons.gedtd()) : default(xsskp));

    /// <summary>
    /// Passes the expected tag xkjxt.fcdgo, with the actual tag and constructed flag, to
    /// tsujt.xjvyx; the fields themselves are filled later through ecuha.
    /// </summary>
    void xlbgj.nilog(xkjxt tag, bool constructed, int index)
    {
        tsujt.xjvyx(xkjxt.fcdgo, tag, constructed);
    }

    xlbgj xlbgj.ecuha(xkjxt tag, bool constructed, int index)
    {
        // Indexes 65536+n map to context tag n; tag 0 is wrapped with wmozy, the rest with oggos.
        return index switch
        {
            65536 => new wmozy(distributionPoint = new tpeaz(), 0), 
            65537 => new oggos(onlyUserCertificates = new hilpt(), 1), 
            65538 => new oggos(onlyCaCertificates = new hilpt(), 2), 
            65539 => new oggos(onlySomeReasons = new xhvib(), 3), 
            65540 => new oggos(indirectCrl = new hilpt(), 4), 
            65541 => new oggos(onlyAttributeCertificates = new hilpt(), 5), 
            _ => null, 
        };
    }

    void xlbgj.hkgcg()
    {
    }

    void xlbgj.bgiyw(byte[] buffer, int offset, int count)
    {
    }

    /// <summary>
    /// Writes only the fields that were set, each under its own number 0 to 5 in ascending order,
    /// so a decoded value is written back with the same set of fields.
    /// </summary>
    void xlbgj.wgofq(nlmwj writer)
    {
        if (distributionPoint != null)
        {
            writer.iyfkk(0, distributionPoint);
        }
        if (onlyUserCertificates != null)
        {
            writer.iyfkk(1, onlyUserCertificates);
        }
        if (onlyCaCertificates != null)
        {
            writer.iyfkk(2, onlyCaCertificates);
        }
        if (onlySomeReasons != null)
        {
            writer.iyfkk(3, onlySomeReasons);
        }
        if (indirectCrl != null)
        {
            writer.iyfkk(4, indirectCrl);
        }
        if (onlyAttributeCertificates != null)
        {
            writer.iyfkk(5, onlyAttributeCertificates);
        }
    }
}
