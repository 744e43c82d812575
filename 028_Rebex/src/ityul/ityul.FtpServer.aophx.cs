/*
 * Declares internal enums and interfaces for the FTP server code: numbered codes, bit-flag sets,
 * two authentication-method constants, and contracts for console output, command actions, timeout
 * tracking and a per-session context. None of these types hold state. The interfaces only fix the
 * members that implementing classes must supply; in this document, hxapy implements uvssn and
 * fbwym implements tshhq.
 */
#pragma warning disable CS1591, CS0419
namespace ityul
{
    internal enum aophx : uint
    {
        hcqdy = 0,
        dyuzi = 1,
        mfxvk = 2,
        dfufj = 3,
        wzppb = 4,
        msvdv = 5,
        nreup = 6,
        wnykj = 7,
        phjho = 8,
        fjgyt = 9,
        /// <summary>
        /// gmluz has the same value as fjgyt, 9. A switch cannot list both names as separate cases,
        /// and ToString on 9 may return either name.
        /// </summary>
        gmluz = 9,
        hvsoz = 10,
        jrngm = 11,
        ustnq = 12,
        owkxa = 13,
        tvwwh = 14
    }

    /// <summary>
    /// Flags enum: aqecw = 0 means no bit is set, and values combine with bitwise OR, e.g. qjdwh |
    /// wirln = 5.
    /// </summary>
    [System.Flags]
    internal enum avccl : int
    {
        aqecw = 0,
        qjdwh = 1,
        pxvxk = 2,
        wirln = 4,
        blvvi = 8
    }

    internal enum czmui : int
    {
        tvxff = 0,
        vbphd = 1,
        pkcep = 2,
        dkxoc = 3
    }

    /// <summary>
    /// Numbering starts at 1, so default(evhjm) is 0 and matches no named member.
    /// </summary>
    internal enum evhjm : int
    {
        goddz = 1,
        htaca = 2,
        pgwgq = 3,
        yhfrr = 4,
        uqicz = 5,
        oqjvz = 6,
        qrynj = 7
    }

    internal enum gkegp : uint
    {
        tcxrn = 1,
        rstza = 2,
        ajjhw = 4,
        lskzx = 8,
        /// <summary>
        /// oeclw is a second name for lskzx, value 8.
        /// </summary>
        oeclw = lskzx,
        ssthd = 16,
        crwbt = 32,
        quhuk = 64,
        clzbf = 128,
        avczj = 256,
        pegfn = 512,
        /// <summary>
        /// 2147483648 is bit 31, which does not fit a signed int; this is why the enum is backed by
        /// uint.
        /// </summary>
        eituj = 2147483648,
        /// <summary>
        /// 445 = 1 + 4 + 8 + 16 + 32 + 128 + 256, so ybwjd is tcxrn, ajjhw, lskzx, ssthd, crwbt,
        /// clzbf and avczj together; rstza, quhuk, pegfn and eituj are not in it.
        /// </summary>
        ybwjd = 445
    }

    internal interface gyaje
    {
        void aneev(string p0, params object[] p1);
        void jtrel(string p0, params object[] p1);
        void rxmar(object p0);
        void kswqm(object p0);
        void lrkvm();
    }

    internal enum hoyuz : int
    {
        lriyg = 0,
        uhfdr = 1,
        lqycc = 2
    }

    [System.Flags]
    internal enum iygrx : int
    {
        vdieu = 0,
        qwbmf = 1,
        uxfdg = 2,
        dxyuf = 4,
        vnhyf = 8,
        fcojx = 16
    }

    internal interface jzuox
    {
        ityul.pzppf eeuuj(ityul.zlfyl p0, string p1, ityul.jtcjp p2);
    }

    internal interface kiwjg : ityul.djuim
    {
        ityul.rdmpi tvbox(string p0, ityul.sowmf p1, ityul.oxvsb p2);
    }

    internal static class ohsjh
    {
        /// <summary>
        /// The numbers 8 and 16 are cast into AuthenticationMethods as constants, so code can test
        /// or combine them like the enum's own members.
        /// </summary>
        public const Rebex.Net.Servers.AuthenticationMethods ihcmw = (Rebex.Net.Servers.AuthenticationMethods)8;
        public const Rebex.Net.Servers.AuthenticationMethods lxnpn = (Rebex.Net.Servers.AuthenticationMethods)16;
    }

    internal interface pzppf
    {
        void wlvqc();
        ityul.yrpio dxvxu(ityul.zrbod p0 = default);
        void ejvia();
        void wxolz();
        zqpvy<int> ezixs
        {
            get;
        }
    }

    internal enum qezrr : int
    {
        gzbri = 0,
        vlcyo = 1
    }

    internal enum rznxf : int
    {
        caarb = 1,
        qatgo = 2,
        zjztv = 3,
        bpign = 4,
        rpeam = 5,
        vzedv = 6,
        srysf = 7,
        xxwqi = 8,
        wxgax = 9,
        derdw = 10,
        dkvyn = 11,
        brhlz = 12,
        whvlk = 13,
        qihth = 14,
        gkqss = 15,
        niwwn = 16,
        zwtxs = 17,
        wffhf = 18,
        blxrh = 19,
        ymhmw = 20,
        jvkmk = 21,
        yejui = 22,
        irqlj = 23,
        /// <summary>
        /// Values jump from 23 to 101 and from 105 to 200, giving three separate numbered groups;
        /// range checks must not assume the values are contiguous.
        /// </summary>
        mxuuq = 101,
        bmjez = 102,
        fmivi = 103,
        lltrw = 104,
        jzhdk = 105,
        gozts = 200,
        mveak = 201
    }

    internal enum sggxf : int
    {
        dcizn = 0,
        fkjtz = 1
    }

    internal interface tshhq
    {
        bool gakhh
        {
            get;
        }

        bool hrtzd
        {
            get;
        }

        void ptbja(ityul.sggxf p0);
    }

    internal interface uvssn
    {
        /// <summary>
        /// Looks up a setting by key and falls back to the second argument; the hxapy
        /// implementation resolves only string-typed settings.
        /// </summary>
        T eyrkg<T>(ityul.evhjm p0, T p1);
        int fcnst
        {
            get;
        }

        int ygdnb
        {
            get;
        }

        int mkejc
        {
            get;
        }

        int yigaw
        {
            get;
        }

        int ydeyv
        {
            get;
        }

        int bptpf
        {
            get;
        }

        bool nzjeq
        {
            get;
        }

        Rebex.LogLevel heiuj
        {
            get;
        }

        ityul.kiwjg ylijq();
        string axonr();
        object ctusg
        {
            get;
        }

        string kjpie
        {
            get;
        }

        string lgyrb
        {
            get;
        }

        /// <summary>
        /// The return value says whether the command was handled; the exit code and an optional
        /// action come back through the out parameters.
        /// </summary>
        bool ryqlb(ityul.zlfyl p0, ityul.gyaje p1, string p2, ityul.jtcjp p3, out int p4, out ityul.pzppf p5);
        System.Text.Encoding qrelz();
        void updso(ityul.guldy p0, System.Exception p1);
        /// <summary>
        /// Lets a caller find out whether a level would be written before it builds an expensive
        /// message.
        /// </summary>
        bool aqxet(Rebex.LogLevel p0);
        /// <summary>
        /// The fixed overloads for zero to three format arguments need no params array; ailho takes
        /// any number.
        /// </summary>
        void ypshl(Rebex.LogLevel p0, string p1);
        void mlwiy(Rebex.LogLevel p0, string p1, object p2);
        void jlofv(Rebex.LogLevel p0, string p1, object p2, object p3);
        void fwtji(Rebex.LogLevel p0, string p1, object p2, object p3, object p4);
        void ailho(Rebex.LogLevel p0, string p1, params object[] p2);
    }

    internal enum vqost : int
    {
        wvfks = 0,
        accfc = 1,
        stdku = 2
    }

    internal enum vyzsh : int
    {
        fosip = 0,
        eaxdi = 1,
        qbfge = 2,
        bfefe = 3
    }

    internal enum wdbjx : int
    {
        lgwva = 0,
        pqits = 1,
        hkvue = 2
    }

    [System.Flags]
    internal enum wuhof : uint
    {
        geifc = 1,
        kwzxn = 2,
        agswk = 4,
        zqzdw = 8,
        gqull = 16,
        gmlqv = 32,
        trojk = 64,
        /// <summary>
        /// ldzdl = 127 is all seven lower flags, geifc through trojk, set at once.
        /// </summary>
        ldzdl = 127
    }

    internal enum xkaqi : int
    {
        bbhns = 0,
        ucses = 1
    }

    /// <summary>
    /// Backed by byte, so each value fits in one byte; numbering starts at 1, so 0 has no name.
    /// </summary>
    internal enum xktds : byte
    {
        fjowm = 1,
        vcmib = 2,
        punnn = 3,
        jumpx = 4,
        qqejs = 5
    }

    internal enum ygdpu : int
    {
        ysrne = 0,
        bjncf = 1,
        ntkem = 2,
        cxglf = 3
    }
}
#pragma warning restore
