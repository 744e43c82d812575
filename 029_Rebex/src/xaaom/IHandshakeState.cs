/*
 * A handshake state node with an Id, a session, a knmct State, and a tree position through Parent
 * and Children. It also exposes its recorded Transitions and the current keys. Each message type
 * has its own Handle overload returning flxgp<aprlu>. Read and write keys are fetched per
 * KeyScheduleType, and Reset returns the node to a reusable state.
 */
using System;
using System.Collections.Generic;
using Rebex.Net.Tls13.CryptoServices.KeySchedule;
using Rebex.Security.Cryptography;
using xaaom;

namespace xaaom;

internal interface IHandshakeState : IDisposable
{
    global::xaaom.hzyso Session { get; }

    global::xaaom.knmct State { get; }

    long Id { get; }

    IEnumerable<IHandshakeState> Children { get; }

    dqdmk<IHandshakeState> Parent { get; }

    IEnumerable<tuovx> Transitions { get; }

    dqdmk<igwch> CurrentKeys { get; }

    /// <summary>
    /// Overload resolution uses the message's compile-time type, so callers need the concrete type
    /// to reach the matching handler.
    /// </summary>
    flxgp<aprlu> Handle(rueyy message);

    flxgp<aprlu> Handle(eisum message);

    flxgp<aprlu> Handle(dqvhj message);

    flxgp<aprlu> Handle(calbm message);

    flxgp<aprlu> Handle(cagqo message);

    flxgp<aprlu> Handle(zkgxa message);

    flxgp<aprlu> Handle(imlry message);

    flxgp<aprlu> Handle(iypaw message);

    flxgp<aprlu> Handle(uhqli message);

    flxgp<aprlu> Handle(lvmiq message);

    flxgp<aprlu> Handle(lqppb message);

    flxgp<aprlu> Handle(rnpfz message);

    flxgp<aprlu> Handle(jgxvb message);

    flxgp<aprlu> Handle(sxdoh message);

    flxgp<aprlu> Handle(pyxgv message);

    flxgp<aprlu> Handle(cuppk message);

    flxgp<aprlu> Handle(ewzmu message);

    dqdmk<igwch> GetReadKeys(KeyScheduleType scheduleType);

    dqdmk<igwch> GetWriteKeys(KeyScheduleType scheduleType);

    void Reset();
}
