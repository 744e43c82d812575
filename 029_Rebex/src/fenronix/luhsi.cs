/*
 * Extends suqei with a string, a DateTime, two long values and a byrjj.
 */
using System;

namespace fenronix
{
    internal interface luhsi : suqei
    {
        string ltwjg { get; }

        DateTime etaaw { get; }

        long gtitv { get; }

        long okyfc { get; }

        byrjj vnlkp { get; }
    }
}
