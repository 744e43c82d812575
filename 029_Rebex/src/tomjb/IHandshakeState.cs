/*
 * Handshake state object that reports its role, HandshakeState value, id, child states, messages
 * and secrets. Process has one overload per message type, each returning ynwaa<vyxqu>. GetSecrets
 * and GetNextSecrets select secrets by key schedule type, and Reset is offered as well.
 */
using System;
using System.Collections.Generic;

namespace tomjb;

internal interface IHandshakeState : IDisposable
{
    EndpointRole Role { get; }
    HandshakeState State { get; }
    long Id { get; }
    IEnumerable<IHandshakeState> Children { get; }
    tewvh<IHandshakeState> ChildList { get; }
    IEnumerable<yvbmw> Messages { get; }
    tewvh<udyca> Secrets { get; }
    /// <summary>
    /// These seventeen Process overloads are chosen at compile time from the message's static type,
    /// so a caller must hold the concrete message type to reach the matching handler.
    /// </summary>
    ynwaa<vyxqu> Process(votnt message);
    ynwaa<vyxqu> Process(hwnpl message);
    ynwaa<vyxqu> Process(nejsc message);
    ynwaa<vyxqu> Process(mbegr message);
    ynwaa<vyxqu> Process(blfqu message);
    ynwaa<vyxqu> Process(puuna message);
    ynwaa<vyxqu> Process(zbtfc message);
    ynwaa<vyxqu> Process(hqxhe message);
    ynwaa<vyxqu> Process(lcpnd message);
    ynwaa<vyxqu> Process(aphez message);
    ynwaa<vyxqu> Process(rzsgu message);
    ynwaa<vyxqu> Process(mirea message);
    ynwaa<vyxqu> Process(gmodb message);
    ynwaa<vyxqu> Process(nbisn message);
    ynwaa<vyxqu> Process(ictye message);
    ynwaa<vyxqu> Process(xdaab message);
    ynwaa<vyxqu> Process(jlolt message);
    tewvh<udyca> GetSecrets(Rebex.Net.Tls13.CryptoServices.KeySchedule.KeyScheduleType scheduleType);
    tewvh<udyca> GetNextSecrets(Rebex.Net.Tls13.CryptoServices.KeySchedule.KeyScheduleType scheduleType);
    void Reset();
}
