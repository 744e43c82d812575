/*
 * Three bool-returning checks, over two eixev values or two pnlpe values, each with an mspjn or a
 * ybgyf.
 */
namespace juqbu
{
    interface azvfk
    {
        bool odjsa(eixev p0, eixev p1, mspjn p2);
        bool mwdhz(pnlpe p0, pnlpe p1, mspjn p2);
        bool zotpr(pnlpe p0, pnlpe p1, ybgyf p2);
    }
}
