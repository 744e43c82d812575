/*
 * Abstract path-based storage base whose path operations come from derived classes, with static
 * helpers that validate open arguments and build uwwnd exceptions and their message strings from
 * faivo codes.
 */
using System;
namespace przdo
{
internal abstract class kymej : udyuf
{
    public abstract dxnos brdcv(string path, string pattern);
    public abstract irckp wlcmc(string path, xasig mode, dvhnl access);
    public abstract void daast(string path);
    public abstract void gugyb(string path);
    public abstract void qfpcf(string path);
    public abstract dapcs rgnde(string path);
    public abstract void xnkcs(string source, string target);
    public abstract void zubrk(string source, string target);
    public abstract void yspvc(string path, dapcs value);
    public abstract hrhzi bhwjp();
    /// <summary>
    /// Throws uwwnd with code yamxk unless mode is one of the four listed xasig values and access
    /// is exactly tplnm, ysmes or both combined. Zero or any other bit pattern falls to the default
    /// branch and fails, and because mode is checked first, a bad mode is reported even when access
    /// is also bad.
    /// </summary>
    internal static void nmblu(xasig mode, dvhnl access)
    {
        switch (mode)
        {
        default:
            throw new uwwnd(faivo.yamxk, bg.ck(37207));
        case xasig.bqobb:
        case xasig.cnpch:
        case xasig.sziwk:
        case xasig.kmici:
            break;
        }
        switch (access)
        {
        default:
            throw new uwwnd(faivo.yamxk, bg.ck(37194));
        case dvhnl.tplnm:
        case dvhnl.ysmes:
        case dvhnl.tplnm | dvhnl.ysmes:
            break;
        }
    }

    /// <summary>
    /// Both factories return the exception without throwing it, so the caller decides where the
    /// throw happens.
    /// </summary>
    internal static Exception euinx(faivo code)
    {
        return new uwwnd(code);
    }

    internal static Exception ojegx(faivo code, Exception innerException)
    {
        return new uwwnd(code, innerException);
    }

    /// <summary>
    /// Maps each listed faivo code to its own message string; any code not listed falls through to
    /// one shared default message.
    /// </summary>
    internal static string fznhz(faivo code)
    {
        return code switch
        {
            faivo.bwdyq => bg.ck(37247), 
            faivo.cbsvw => bg.ck(37231), 
            faivo.hgbor => bg.ck(37151), 
            faivo.gnmex => bg.ck(37134), 
            faivo.jcgpw => bg.ck(37182), 
            faivo.xyqli => bg.ck(37162), 
            faivo.bvhgl => bg.ck(37335), 
            faivo.qvszo => bg.ck(37315), 
            faivo.jefwc => bg.ck(37345), 
            faivo.gdulz => bg.ck(37271), 
            faivo.yamxk => bg.ck(37255), 
            faivo.fodqo => bg.ck(37296), 
            faivo.qwjlz => bg.ck(37282), 
            faivo.yppfk => bg.ck(40538), 
            _ => bg.ck(40562), 
        };
    }
}
}
