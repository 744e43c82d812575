/*
 * Describes a parser producing atdfl results over cgxsa, built either from a byte zuogi or from a
 * zscvj, with or without an mpwbw. Two generic forms narrow the result to a TMessage that derives
 * from cgxsa.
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
    internal interface iatqk
    {
        atdfl<TMessage> femot<TMessage>(zuogi<global::System.Byte> p0) where TMessage : cgxsa;

        atdfl<cgxsa> ojiqd(zuogi<global::System.Byte> p0);

        atdfl<cgxsa> wrxmg(zuogi<global::System.Byte> p0, mpwbw p1);

        atdfl<cgxsa> wynca(zscvj p0, mpwbw p1);

        atdfl<TMessage> qvzbn<TMessage>(zscvj p0, mpwbw p1) where TMessage : cgxsa;
        
        atdfl<cgxsa> qgqur(zuogi<global::System.Byte> p0);

        atdfl<cgxsa> xliie(zscvj p0);

        /// <summary>
        /// Unlike the other members, this returns a cgxsa directly instead of wrapping it in atdfl.
        /// </summary>
        cgxsa aecgr(zscvj p0, mpwbw p1);
    }
}
