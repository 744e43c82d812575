/*
 * A session view: an id, endpoints, timestamps, a settable log writer and state object, an nmgda
 * array, yrpio operations and an Exception event.
 */
using System.Net;
using Rebex;
using Rebex.Net;

namespace ityul
{
    internal interface sujzw : acjei
    {
        int pvoup { get; }
        object lojmx { get; set; }
        object sbhag { get; }
        EndPoint hizev { get; }
        string iuxlk { get; }
        EndPoint dwmjj { get; }

        ILogWriter kvjqz { get; set; }

        nmgda[] bxtkw();

        yrpio gomev();

        yrpio cuwdb();

        /// <summary>
        /// The event holds references to its handlers' targets until they are removed.
        /// </summary>
        event System.EventHandler<htlfy<System.Exception>> sfcby;

        pybfj xrukh { get; }

        System.DateTime ucurc { get; }

        System.DateTime ixwxf { get; }

        yrpio jdnza { get; }

        System.Exception zdrpo { get; }
    }
}
