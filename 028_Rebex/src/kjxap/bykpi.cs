/*
 * Declares a contract of two read-only properties, four methods (one taking an int) and an
 * EventHandler event.
 */
using System;

namespace kjxap
{
    internal interface bykpi
    {
        int brvmm
        {
            get;
        }

        bool pvaok
        {
            get;
        }

        void nrbgj();

        bool gfhkb(int value);

        void pyfmh();

        void bknqv();

        event EventHandler souoz;
    }
}
