/*
 * Joins ejbpv, cjebi, tyaqu, cukxo and IDisposable into one contract that also publishes a large
 * set of events. The events come in groups. Most groups open with a hndlh event carrying the
 * inputs, followed by fwdma events that carry either the same value or that value paired with more
 * data, such as a bool, a long or a sequence of ghsrh. Payloads reuse Rebex.IO.FileSystem types
 * (NodeContent, NodeAttributes, NodeTimeInfo, NodeType, NodeContentParameters) alongside wqmsy and
 * ghsrh.
 */
using System;
using System.Collections.Generic;
using Rebex.IO.FileSystem;

namespace aymjo
{
    internal interface cuxuu : ejbpv, cjebi, tyaqu, IDisposable, cukxo
    {
        /// <summary>
        /// adidk carries a plain object, while its two followers carry onxet.
        /// </summary>
        event EventHandler<hndlh<object>> adidk;
        event EventHandler<fwdma<onxet>> flgxz;
        event EventHandler<fwdma<onxet>> avzsv;

        event EventHandler<hndlh<IEnumerable<wqmsy>>> yvtsw;
        event EventHandler<fwdma<Tuple<IEnumerable<wqmsy>, IEnumerable<ghsrh>>>> bzcwc;
        event EventHandler<fwdma<Tuple<IEnumerable<wqmsy>, IEnumerable<ghsrh>>>> slmvd;

        event EventHandler<hndlh<wqmsy>> xlxzh;
        event EventHandler<fwdma<Tuple<wqmsy, ghsrh>>> rmnla;
        event EventHandler<fwdma<Tuple<wqmsy, ghsrh>>> mvmrq;

        event EventHandler<hndlh<ghsrh>> nbqjv;
        /// <summary>
        /// In this group the followers pair the ghsrh with a bool.
        /// </summary>
        event EventHandler<fwdma<Tuple<ghsrh, bool>>> uevzn;
        event EventHandler<fwdma<Tuple<ghsrh, bool>>> jguix;

        event EventHandler<hndlh<ghsrh>> jjapw;
        event EventHandler<fwdma<ghsrh>> csspi;
        event EventHandler<fwdma<ghsrh>> fhyep;

        event EventHandler<hndlh<Tuple<string, ghsrh>>> ijhxb;
        event EventHandler<fwdma<Tuple<string, ghsrh>>> nbhha;

        /// <summary>
        /// ilvwk, eepob and sldet stand alone, with no hndlh event before them.
        /// </summary>
        event EventHandler<fwdma<Tuple<ghsrh, ghsrh>>> ilvwk;

        event EventHandler<hndlh<ghsrh>> ocxpn;
        event EventHandler<fwdma<Tuple<ghsrh, wqmsy>>> glhhp;
        event EventHandler<fwdma<Tuple<ghsrh, wqmsy>>> qerkf;

        /// <summary>
        /// The hndlh payload holds two ghsrh, and gdzyh adds a wqmsy in front of them.
        /// </summary>
        event EventHandler<hndlh<Tuple<ghsrh, ghsrh>>> cwwqe;
        event EventHandler<fwdma<Tuple<wqmsy, ghsrh, ghsrh>>> gdzyh;

        event EventHandler<fwdma<Tuple<ghsrh, ghsrh>>> eepob;

        event EventHandler<hndlh<Tuple<ghsrh, ghsrh>>> ziplv;
        event EventHandler<fwdma<Tuple<ghsrh, ghsrh>>> lolkh;

        event EventHandler<fwdma<Tuple<ghsrh, ghsrh>>> sldet;

        event EventHandler<hndlh<ghsrh>> hoiyg;
        event EventHandler<fwdma<ghsrh>> dumra;
        event EventHandler<fwdma<ghsrh>> gdcec;

        event EventHandler<hndlh<Tuple<ghsrh, NodeContent>>> vgvug;
        event EventHandler<fwdma<Tuple<ghsrh, NodeContent>>> rkimg;
        /// <summary>
        /// In the content, attributes and time-info groups, the second follower carries only the
        /// ghsrh and drops the value.
        /// </summary>
        event EventHandler<fwdma<ghsrh>> eaqeg;

        event EventHandler<hndlh<Tuple<ghsrh, NodeAttributes>>> uqvzn;
        event EventHandler<fwdma<Tuple<ghsrh, NodeAttributes>>> tbqvp;
        event EventHandler<fwdma<ghsrh>> uuqar;

        /// <summary>
        /// The hndlh carries a ghsrh and a string, while nisht and jsxcf add an object. The next
        /// group reverses this: its hndlh has the object and krhen drops it.
        /// </summary>
        event EventHandler<hndlh<Tuple<ghsrh, string>>> wtrjh;
        event EventHandler<fwdma<Tuple<ghsrh, string, object>>> nisht;
        event EventHandler<fwdma<Tuple<ghsrh, string, object>>> jsxcf;

        event EventHandler<hndlh<Tuple<ghsrh, string, object>>> iuybd;
        event EventHandler<fwdma<Tuple<ghsrh, string, object>>> cyaga;
        event EventHandler<fwdma<Tuple<ghsrh, string>>> krhen;

        event EventHandler<hndlh<Tuple<ghsrh, NodeTimeInfo>>> syuqr;
        event EventHandler<fwdma<Tuple<ghsrh, NodeTimeInfo>>> ttatu;
        event EventHandler<fwdma<ghsrh>> nrqsq;

        event EventHandler<hndlh<ghsrh>> jkizi;
        event EventHandler<fwdma<Tuple<ghsrh, long>>> szbit;
        event EventHandler<fwdma<Tuple<ghsrh, long>>> yhlyd;

        event EventHandler<hndlh<ghsrh>> oqmxm;
        event EventHandler<fwdma<Tuple<ghsrh, NodeAttributes>>> qjnbw;
        event EventHandler<fwdma<Tuple<ghsrh, NodeAttributes>>> xyxnd;

        event EventHandler<hndlh<ghsrh>> avwfm;
        event EventHandler<fwdma<Tuple<ghsrh, NodeTimeInfo>>> jipdk;
        event EventHandler<fwdma<Tuple<ghsrh, NodeTimeInfo>>> dafhr;

        event EventHandler<hndlh<ghsrh>> scktq;
        /// <summary>
        /// The payload holds a ghsrh, a NodeType and a sequence of ghsrh, the same shape as the
        /// parent, filter and result of GetChildren.
        /// </summary>
        event EventHandler<fwdma<Tuple<ghsrh, NodeType, IEnumerable<ghsrh>>>> fctgd;
        event EventHandler<fwdma<Tuple<ghsrh, NodeType, IEnumerable<ghsrh>>>> htmbn;

        event EventHandler<hndlh<Tuple<ghsrh, NodeContentParameters>>> xjhel;
        /// <summary>
        /// The NodeContentParameters from the hndlh event are repeated alongside a NodeContent.
        /// </summary>
        event EventHandler<fwdma<Tuple<ghsrh, NodeContentParameters, NodeContent>>> oomjc;
        event EventHandler<fwdma<Tuple<ghsrh, NodeContentParameters, NodeContent>>> cqgoc;
    }
}
