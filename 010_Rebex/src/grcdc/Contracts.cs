/*
 * Declares internal contracts: the disposable diptb and ekter, hchbx with operations on bxsoz
 * paths, the three-value enum hzzfl, jtqgw, ktomg that adds a lookup by id to diptb, and lcmku
 * that turns any id into a string.
 */
namespace grcdc;

using System;

internal interface diptb : IDisposable
{
    void ucmpe();

    void hnhkn();

    int ryyek();

    void bswby();

    void gmxtw(string path);

    bool sgwkz();
}

internal interface ekter : IDisposable
{
    ekter awuun { get; }
}

internal interface hchbx
{
    void rryza();

    void xdwrk(bxsoz reasonPath);

    void tkekh(bxsoz path);

    bxsoz ifnkq();

    /// <summary>
    /// uxwuf passes a selector that calls ihmsr on the current path.
    /// </summary>
    void lhmdu(Func<bxsoz, bxsoz> selector);

    ufqml hdjfo();
}

internal enum hzzfl
{
    xlwbn,
    kkttr,
    onczm
}

internal interface jtqgw
{
    figwy yipgp();

    vwbjm jguae { get; }

    xtecu bjglx();

    xtecu kqenp();
}

internal interface ktomg<T0, T1> : diptb
{
    pgqyb<T1> mkbvy(T0 id);
}

internal interface lcmku
{
    string fzvbw<TA>(TA id);
}
