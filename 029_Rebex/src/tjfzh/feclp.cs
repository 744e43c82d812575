/*
 * Describes a stateful asynchronous operation. It exposes its Task<int> result together with a
 * byte buffer, a cancellation token, numeric counters, a kxlhl value, a TimeSpan and its
 * accumulated exceptions. It also offers calls that feed errors or integers into that state.
 */
namespace tjfzh
{

    using global::System;
    using global::System.Diagnostics;
    using global::System.Collections;
    using global::Rebex;
    using global::Rebex.IO;
    using global::Rebex.Networking;
    using global::System.Collections.Generic;
    using global::System.Threading;
    using global::System.IO;
    internal interface feclp
    {
        /// <summary>
        /// Awaiting this Task&lt;int&gt; yields the integer outcome; the other members are
        /// synchronous reads and calls on the same object.
        /// </summary>
        global::System.Threading.Tasks.Task<global::System.Int32> ioiir { get; }
        
        zuogi<global::System.Byte> txypl {
            get;
        }

        global::System.Int64 msyqx {
            get;
        }

        global::System.Threading.CancellationToken ritts {
            get;
        }

        global::System.Boolean dthfj {
            get;
        }

        global::System.Int32 mscxx {
            get;
        }

        global::System.Int32 wlzzj {
            get;
        }

        kxlhl zndzj {
            get;
        }

        global::System.TimeSpan ejefn {
            get;
        }

        /// <summary>
        /// Exceptions are available both as a plain sequence here and through the ueabr-typed
        /// hprba, so readers can choose either form.
        /// </summary>
        global::System.Collections.Generic.IEnumerable<global::System.Exception> xlxcz { get; }

        ueabr<global::System.Exception> hprba { get; }

        void xnpmd(qdihb<global::System.Exception, global::System.Int32> state);
        void sbowx(global::System.Exception error);
        /// <summary>
        /// The argument is an Int32 despite its parameter name; Exception values go in through
        /// sbowx and xwixj instead.
        /// </summary>
        void qpgxm(global::System.Int32 exception);
        void fauhy();

        void xwixj(global::System.Exception e);
        global::System.Boolean uymsq();
        global::System.Int32 xhmnd(global::System.Int32 offset);

        global::System.Int32 mritt();

        void xdlkj();
    }
}
