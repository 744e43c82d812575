/*
 * Declares only interfaces and flag enums, so it fixes shapes, not behaviour. yfpgy is a large
 * disposable contract whose members mostly take qtulc or rxfsy arguments. The smaller contracts
 * cover parsing byte arrays with an ynsff, byte access by long position, a read-only string-keyed
 * lookup, completing a TaskCompletionSource, and a callback over array segments.
 */
#nullable enable
#pragma warning disable

namespace rcykc
{
    using System;

    /// <summary>
    /// yfpgy inherits IDisposable, so whoever holds an implementation is expected to dispose it.
    /// Many of its members are overloads differing only in whether an argument is a qtulc or an
    /// rxfsy.
    /// </summary>
    interface yfpgy : iocto, thzwc, IDisposable, aizti
    {
        string arefs { get; }

        dssau kyldl { get; }

        object? slhbi { get; set; }

        qtulc ubtzu(qtulc p0, qtulc p1);

        qtulc ygsqe(rxfsy p0, qtulc p1);

        qtulc rkins(qtulc p0, string p1);

        qtulc qywpm(rxfsy p0, string p1);

        qtulc pwolu(qtulc p0, qtulc p1);

        qtulc ukybd(qtulc p0, rxfsy p1);

        qtulc cpdra(rxfsy p0, qtulc p1);

        qtulc gkupd(qtulc p0, qtulc p1);

        qtulc nikmk(rxfsy p0, rxfsy p1);

        qtulc ohskh(rxfsy p0, qtulc p1);

        qtulc khepi(qtulc p0, rxfsy p1);

        qtulc xmcme(qtulc p0);

        qtulc fwvxs(rxfsy p0);

        sbssj drkcp(rxfsy p0, gesfq p1);

        sbssj sbjfb(qtulc p0, gesfq p1);

        qtulc mduxb(rxfsy p0, sbssj p1);

        qtulc yjqtm(qtulc p0, sbssj p1);

        qtulc ahkbl(qtulc p0, fdibo p1);

        qtulc ncdfl(rxfsy p0, fdibo p1);

        long yhpnq(qtulc p0);

        long ffkxg(rxfsy p0);

        fdibo lkkns(qtulc p0);

        fdibo cstmm(rxfsy p0);

        oftsp vjncp(qtulc p0);

        oftsp difxo(rxfsy p0);

        qtulc ipare(qtulc p0, oftsp p1);

        qtulc ysasc(rxfsy p0, oftsp p1);

        /// <summary>
        /// TNode must be a reference type implementing qtulc, and the second argument falls back to
        /// prtza.bmrye when omitted.
        /// </summary>
        System.Collections.Generic.IEnumerable<TNode> sbtyi<TNode>(qtulc p0, prtza p1 = prtza.bmrye)
            where TNode : class, qtulc;

        System.Collections.Generic.IEnumerable<TNode> qdqed<TNode>(rxfsy p0, prtza p1 = prtza.bmrye)
            where TNode : class, qtulc;

        rxfsy cqybj(qtulc p0);
    }

    /// <summary>
    /// Each member takes a byte array plus an ynsff and returns a different type.
    /// </summary>
    interface ygyzl
    {
        abthk imwfn(byte[] p0, ynsff p1);

        gvsnk zqwxf(byte[] p0, ynsff p1);

        ebllf ldmkz(byte[] p0, ynsff p1);

        jbfae naayw(byte[] p0, ynsff p1);
    }

    internal interface ynpmz
    {
        byte[] uqilp();

        void tjhqt(System.IO.Stream p0);

        /// <summary>
        /// The position is a long, so offsets past int.MaxValue can be expressed.
        /// </summary>
        byte jcagm(long p0);

        long rpapo { get; }
    }

    /// <summary>
    /// Has the shape of a read-only dictionary, with an indexer, key and value collections, a
    /// string test and an enumerator, but no setter.
    /// </summary>
    interface yufym
    {
        object this[string key] { get; }

        System.Collections.Generic.ICollection<string> gmbkm { get; }

        System.Collections.Generic.ICollection<object> wjhsz { get; }

        bool cqlls(string p0);

        System.Collections.Generic.IEnumerator<System.Collections.Generic.KeyValuePair<string, object>> goeic();
    }

    interface ywmrf<T0>
    {
        /// <summary>
        /// Members come in bool/void pairs with identical parameters, the same shape as
        /// TaskCompletionSource's TrySet and Set methods. The exception overloads take either one
        /// exception or a sequence.
        /// </summary>
        bool ydvfw(T0 p0, System.Threading.Tasks.TaskCompletionSource<T0> p1);

        void zwymn(T0 p0, System.Threading.Tasks.TaskCompletionSource<T0> p1);

        bool qesqj(System.Collections.Generic.IEnumerable<Exception> p0, System.Threading.Tasks.TaskCompletionSource<T0> p1);

        bool oajbv(Exception p0, System.Threading.Tasks.TaskCompletionSource<T0> p1);

        void coqde(System.Collections.Generic.IEnumerable<Exception> p0, System.Threading.Tasks.TaskCompletionSource<T0> p1);

        void vvsmb(Exception p0, System.Threading.Tasks.TaskCompletionSource<T0> p1);

        bool mwalw(System.Threading.Tasks.TaskCompletionSource<T0> p0);

        void ozimd(System.Threading.Tasks.TaskCompletionSource<T0> p0);
    }

    /// <summary>
    /// dkwqf is zero and means no bits set. Every other member is a single bit, so vdqtr | demyr
    /// gives 0x5.
    /// </summary>
    [Flags()]
    public enum zlbzo : long
    {
        dkwqf = 0x0,
        vdqtr = 0x1,
        jangn = 0x2,
        demyr = 0x4,
        bfwjf = 0x8,
        zmamw = 0x10,
        biigg = 0x20,
        zsdut = 0x40,
    }

    interface ztczp<T0>
    {
        /// <summary>
        /// The callback receives an ArraySegment&lt;T0&gt;, which is an array plus an offset and a
        /// count.
        /// </summary>
        void oqmiv(Action<ArraySegment<T0>> p0);
    }

    /// <summary>
    /// No member is zero, so default(zztrc) has no name. With bits 0x1 through 0x40, all flags
    /// together make 0x7F.
    /// </summary>
    [Flags()]
    public enum zztrc : long
    {
        fxhzz = 0x1,
        cuutq = 0x2,
        lecla = 0x4,
        rrmqi = 0x8,
        rkfdn = 0x10,
        zggwc = 0x20,
        vuyvu = 0x40
    }
}
