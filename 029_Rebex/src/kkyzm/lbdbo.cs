/*
 * Holds eight string arrays whose properties can be read publicly but set only inside the class,
 * so the stored references stay fixed after construction. One internal constructor stores arrays
 * supplied by the caller; the other copies a ucpaa's arrays. Two flags test vglva for particular
 * strings.
 */
using System;
using System.Net.Sockets;

namespace kkyzm
{
    public class lbdbo
    {
        public string[] pfxui { get => _pfxui; private set => _pfxui = value; }

        public string[] ekfpp { get => _ekfpp; private set => _ekfpp = value; }

        public string[] iysrg { get => _iysrg; private set => _iysrg = value; }

        public string[] gzvpf { get => _gzvpf; private set => _gzvpf = value; }

        string[] _appas;

        string[] _pfxui;

        string[] _smepc;

        string[] _ekfpp;

        string[] _vglva;

        string[] _iysrg;

        string[] _gzvpf;

        string[] _arpxc;

        /// <summary>
        /// Stores the arrays by reference, so the caller's later element edits show through. The
        /// parameters map out of declaration order: p0 to vglva, p1 to arpxc, p6 to appas and p7 to
        /// pfxui.
        /// </summary>
        internal lbdbo(
            string[] p0,
            string[] p1,
            string[] p2,
            string[] p3,
            string[] p4,
            string[] p5,
            string[] p6,
            string[] p7)
        {
            vglva = p0;
            arpxc = p1;
            smepc = p2;
            ekfpp = p3;
            iysrg = p4;
            gzvpf = p5;
            appas = p6;
            pfxui = p7;
        }

        public string[] appas { get => _appas; private set => _appas = value; }

        public string[] arpxc { get => _arpxc; private set => _arpxc = value; }

        internal lbdbo(ucpaa p0)
        {
            // Clone makes shallow copies, so later changes to the ucpaa's arrays do not reach this
            // object.
            this.appas = (string[])p0.gqswg.Clone();
            this.pfxui = (string[])p0.gmmzb.Clone();
            this.smepc = (string[])p0.lyerg.Clone();
            this.ekfpp = (string[])p0.cximt.Clone();
            this.vglva = (string[])p0.wewgw.Clone();
            this.iysrg = (string[])p0.nlvpx.Clone();
            this.gzvpf = (string[])p0.wsbpj.Clone();
            this.arpxc = (string[])p0.pzpft.Clone();
        }

        public string[] vglva { get => _vglva; private set => _vglva = value; }

        /// <summary>
        /// True when vglva contains the string returned by go.hd(26989); Array.IndexOf throws if
        /// vglva is null.
        /// </summary>
        public bool gslhz => Array.IndexOf(this.vglva, global::go.hd(26989)) >= 0;

        /// <summary>
        /// The same membership test as gslhz, using a different looked-up string.
        /// </summary>
        public bool mkvwg => Array.IndexOf(this.vglva, global::go.hd(26951)) >= 0;

        public string[] smepc { get => _smepc; private set => _smepc = value; }
    }
}
