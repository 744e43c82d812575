/*
 * Declares a four-method interface; only dzqmt takes an argument, a node.
 */
namespace zalbenor
{
    internal interface bmfli
    {
        void jduhm();
        void lbtdc();
        void dzqmt(fgqyg node);
        void iimhx();
    }
}
