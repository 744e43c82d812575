/*
 * Handshake state contract. Each state carries a role, stage, id, child states, messages and
 * secrets, and takes incoming messages through seventeen Process overloads, one per message type.
 * Every overload returns a djsrt of tpbxp. Encryption and decryption secrets are fetched
 * separately for each KeyScheduleType, and Reset is part of the same contract.
 */
using System.Collections.Generic;

namespace snsrg
{
    using System;

    using Rebex.Net.Tls13.CryptoServices.KeySchedule;

    internal interface IHandshakeState : IDisposable
    {
        EndpointRole Role { get; }

        HandshakeStage Stage { get; }

        long Id { get; }

        IEnumerable<IHandshakeState> Children { get; }

        dfvfy<IHandshakeState> ChildList { get; }

        IEnumerable<xxrnk> Messages { get; }

        dfvfy<scmpm> Secrets { get; }

        /// <summary>
        /// The compiler picks an overload from the argument's static type, so a caller must hold
        /// the concrete message type to reach the matching Process method.
        /// </summary>
        djsrt<tpbxp> Process(xkiqy message);

        djsrt<tpbxp> Process(zupql message);

        djsrt<tpbxp> Process(pkfij message);

        djsrt<tpbxp> Process(zvphv message);

        djsrt<tpbxp> Process(ysnqs message);

        djsrt<tpbxp> Process(lmexh message);

        djsrt<tpbxp> Process(etatc message);

        djsrt<tpbxp> Process(liqgk message);

        djsrt<tpbxp> Process(ixvxg message);

        djsrt<tpbxp> Process(hzpxq message);

        djsrt<tpbxp> Process(ggneq message);

        djsrt<tpbxp> Process(argnp message);

        djsrt<tpbxp> Process(gqdtx message);

        djsrt<tpbxp> Process(zrtax message);

        djsrt<tpbxp> Process(yvugl message);

        djsrt<tpbxp> Process(vqcjo message);

        djsrt<tpbxp> Process(lvmkv message);

        dfvfy<scmpm> GetEncryptionSecrets(KeyScheduleType scheduleType);

        dfvfy<scmpm> GetDecryptionSecrets(KeyScheduleType scheduleType);

        void Reset();
    }
}
