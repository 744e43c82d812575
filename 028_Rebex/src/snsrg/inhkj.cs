/*
 * Declares option and flag enumerations and a factory interface that builds an aotrz from a
 * context, a name and options.
 */
using System;
using qrsvab;
using cvqvjh;
using halloc;
using ool.fagc;
using imol.snex;
using tideg;
using pyyag.yjhg.uiseg;
using pyyag.yaatn.uecon;
using pyyag.yjhg.wuobl;
using snsrg;
using uckgc.fwax.aani;
using paxmea.uksl.rwhdr;
using paxmea.uksl.yuqk;
using tgvs;
using uaecw;
using eghbg;
using uykvkz;

namespace snsrg {
    /// <summary>
    /// Default is zero, so an unset FailureKind field reads as Default.
    /// </summary>
    internal enum FailureKind {
        Default = 0,
        Alternate = 1,
        Other = 2,
    }

    internal enum PrimaryOption {
        First = 0,
        Second = 1,
    }

    internal enum SecondaryOption {
        First = 0,
        Second = 1,
    }

    /// <summary>
    /// Each value is a distinct power of two, so values combine bitwise; None is the empty set.
    /// </summary>
    [System.Flags]
    internal enum FeatureFlags {
        None = 0,
        Flag1 = 1,
        Flag2 = 2,
        Flag4 = 4,
        Flag8 = 8,
        Flag16 = 16,
    }

    internal interface IItemFactory {
        aotrz Create(bpqqn context, string name, qpdav options);
    }
}
