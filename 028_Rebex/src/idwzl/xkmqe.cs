/*
 * Declares xkmqe, the session object passed to lzspz and ppmwp.yjpba along with a command. It
 * exposes strings, an encoding, a jktmd file system, a settable string, a string dictionary and
 * three Stream accessors. It runs a zxtaf handler either synchronously, returning an int, or
 * asynchronously with an optional CancellationToken, aliased as hyohg. It also takes an exception
 * and LogLevel messages.
 */
using hyohg = System.Threading.CancellationToken;
using System;
using System.Collections.Generic;
using System.IO;
using Rebex;
using Rebex.IO;
#pragma warning disable CS0169 // Field is never used
#pragma warning disable CS0414 // Field is assigned but its value never used
#pragma warning disable CS0649 // Field is never assigned
#pragma warning disable CS8618 // Non-nullable field must contain a non-null value when exiting constructor. Consider declaring as nullable.

namespace idwzl {
    internal interface xkmqe {
        string nkwzv { get; }

        string qbsrl { get; }

        System.Text.Encoding kuewd { get; }

        jktmd aqhvp { get; }

        string xwpvu { get; set; }

        IDictionary<string, string> ewbiy { get; }

        bool reuqs { get; }

        pucxw ixqss { get; }

        int zieur(zxtaf handler);

        uybxl<int> uuplm(zxtaf handler, hyohg cancellation = default(hyohg));

        bool kcqrb(string name);

        bool gqckp { get; }

        Stream kmvdm();

        Stream uvras();

        Stream ynoty();

        void hkyqb(Exception error);

        void ptxab(LogLevel level, string message);
    }
}
