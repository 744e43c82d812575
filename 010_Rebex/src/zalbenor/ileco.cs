/*
 * Declares an interface that joins node, data-container and disposal contracts and exposes sixty
 * events. The events fall into twenty groups of three. Each group opens with one event whose
 * argument is jnxml-typed, followed by two whose argument is vpjto-typed. In most groups the vpjto
 * pair shares one payload type. Elsewhere in the code, an ileco is taken from a target directory
 * during mounting, and it may be wrapped by oyopu.mcggb or handed to a nexgo decorator.
 */
using System;

namespace zalbenor
{
    internal interface ileco : fgqyg, ygclz, aczgz, IDisposable, gwkzt
    {
        event EventHandler<jnxml<object>> wjdot;

        event EventHandler<vpjto<yabdk>> egssg;

        event EventHandler<vpjto<yabdk>> utaeb;

        event EventHandler<jnxml<System.Collections.Generic.IEnumerable<xtsqy>>> fvubk;

        /// <summary>
        /// idsog and wsewn extend fvubk's xtsqy sequence with a parallel sequence of bswza values.
        /// </summary>
        event EventHandler<vpjto<System.Tuple<System.Collections.Generic.IEnumerable<xtsqy>, System.Collections.Generic.IEnumerable<bswza>>>> idsog;

        event EventHandler<vpjto<System.Tuple<System.Collections.Generic.IEnumerable<xtsqy>, System.Collections.Generic.IEnumerable<bswza>>>> wsewn;

        event EventHandler<jnxml<xtsqy>> hpcnv;

        event EventHandler<vpjto<System.Tuple<xtsqy, bswza>>> nnrvq;

        event EventHandler<vpjto<System.Tuple<xtsqy, bswza>>> ebbzu;

        event EventHandler<jnxml<bswza>> gqadx;

        event EventHandler<vpjto<System.Tuple<bswza, bool>>> prdws;

        event EventHandler<vpjto<System.Tuple<bswza, bool>>> qywba;

        event EventHandler<jnxml<bswza>> zhuao;

        event EventHandler<vpjto<bswza>> tzlsg;

        event EventHandler<vpjto<bswza>> fnjtt;

        event EventHandler<jnxml<System.Tuple<string, bswza>>> etzrx;

        /// <summary>
        /// iwaif repeats etzrx's string-and-bswza payload, while dgscw below carries two bswza
        /// values instead.
        /// </summary>
        event EventHandler<vpjto<System.Tuple<string, bswza>>> iwaif;

        event EventHandler<vpjto<System.Tuple<bswza, bswza>>> dgscw;

        event EventHandler<jnxml<bswza>> medqi;

        event EventHandler<vpjto<System.Tuple<bswza, xtsqy>>> mlliu;

        event EventHandler<vpjto<System.Tuple<bswza, xtsqy>>> jwlnb;

        event EventHandler<jnxml<System.Tuple<bswza, bswza>>> qdibo;

        /// <summary>
        /// Within its group, only jrnhz adds an xtsqy before the two bswza values that qdibo and
        /// dgewa carry.
        /// </summary>
        event EventHandler<vpjto<System.Tuple<xtsqy, bswza, bswza>>> jrnhz;

        event EventHandler<vpjto<System.Tuple<bswza, bswza>>> dgewa;

        event EventHandler<jnxml<System.Tuple<bswza, bswza>>> xggfi;

        event EventHandler<vpjto<System.Tuple<bswza, bswza>>> jqogk;

        event EventHandler<vpjto<System.Tuple<bswza, bswza>>> wzcja;

        event EventHandler<jnxml<bswza>> llrvs;

        event EventHandler<vpjto<bswza>> nzzyo;

        event EventHandler<vpjto<bswza>> bkwns;

        event EventHandler<jnxml<System.Tuple<bswza, udxbu>>> jszxr;

        event EventHandler<vpjto<System.Tuple<bswza, udxbu>>> gkqyl;

        /// <summary>
        /// mlcrq carries only the bswza, without the udxbu that jszxr and gkqyl pair with it.
        /// </summary>
        event EventHandler<vpjto<bswza>> mlcrq;

        event EventHandler<jnxml<System.Tuple<bswza, mrmha>>> rmuji;

        event EventHandler<vpjto<System.Tuple<bswza, mrmha>>> yxkne;

        event EventHandler<vpjto<bswza>> kpzlb;

        event EventHandler<jnxml<System.Tuple<bswza, string>>> pjqhc;

        /// <summary>
        /// fxxhy and einzb add an object value to pjqhc's bswza-and-string payload.
        /// </summary>
        event EventHandler<vpjto<System.Tuple<bswza, string, object>>> fxxhy;

        event EventHandler<vpjto<System.Tuple<bswza, string, object>>> einzb;

        event EventHandler<jnxml<System.Tuple<bswza, string, object>>> mlode;

        event EventHandler<vpjto<System.Tuple<bswza, string, object>>> pbquh;

        /// <summary>
        /// bfzlj drops the object that mlode and pbquh carry, keeping only the bswza and string.
        /// </summary>
        event EventHandler<vpjto<System.Tuple<bswza, string>>> bfzlj;

        event EventHandler<jnxml<System.Tuple<bswza, betnd>>> mchfh;

        event EventHandler<vpjto<System.Tuple<bswza, betnd>>> ccvbg;

        event EventHandler<vpjto<bswza>> wgivp;

        event EventHandler<jnxml<bswza>> hvmgv;

        event EventHandler<vpjto<System.Tuple<bswza, long>>> sfftm;

        event EventHandler<vpjto<System.Tuple<bswza, long>>> kivip;

        event EventHandler<jnxml<bswza>> sdfpa;

        event EventHandler<vpjto<System.Tuple<bswza, mrmha>>> wwbua;

        event EventHandler<vpjto<System.Tuple<bswza, mrmha>>> anirc;

        event EventHandler<jnxml<bswza>> mcafj;

        event EventHandler<vpjto<System.Tuple<bswza, betnd>>> azbzj;

        event EventHandler<vpjto<System.Tuple<bswza, betnd>>> jmmmu;

        event EventHandler<jnxml<bswza>> iqxnm;

        event EventHandler<vpjto<System.Tuple<bswza, zwnbw, System.Collections.Generic.IEnumerable<bswza>>>> rmxty;

        event EventHandler<vpjto<System.Tuple<bswza, zwnbw, System.Collections.Generic.IEnumerable<bswza>>>> bxpyk;

        event EventHandler<jnxml<System.Tuple<bswza, fwovq>>> zlnyg;

        /// <summary>
        /// kbwaq and hhrke add a udxbu to zlnyg's bswza-and-fwovq payload.
        /// </summary>
        event EventHandler<vpjto<System.Tuple<bswza, fwovq, udxbu>>> kbwaq;

        event EventHandler<vpjto<System.Tuple<bswza, fwovq, udxbu>>> hhrke;
    }
}
