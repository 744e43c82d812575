/*
 * Holds error and counter state. It exposes a sequence of Exceptions and one wrapped Exception,
 * and reads an int zqpvy, a long, a zrbod, a btrdx and a TimeSpan. Some methods take Exceptions
 * (rmzjz, uxtio, oklvj) and others take or return ints (nclla, lnjds, whwyy).
 */
namespace ityul
{
    using Rebex.Net;
    using System;
    using System.Collections.Generic;

    internal interface eubww
    {
        zqpvy<int> pgeey { get; }

        pwext<byte> tclri { get; }

        long zpbjd { get; }

        zrbod mnwks { get; }

        bool dtkdz { get; }

        int nwedm { get; }

        int bmtwf { get; }

        btrdx bxebg { get; }

        TimeSpan jdzbq { get; }

        IEnumerable<Exception> gzidb { get; }

        ujybb<Exception> dolrc { get; }

        /// <summary>
        /// entry carries an Exception and an int together in one fewkh value.
        /// </summary>
        void rmzjz(fewkh<Exception, int> entry);

        void uxtio(Exception error);

        void nclla(int value);

        void dalpt();

        void oklvj(Exception error);

        bool vcpai();

        int lnjds(int value);

        int whwyy();

        void wufnm();
    }
}
