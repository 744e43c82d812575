/*
 * Cipher state that can additionally be updated from a yhazu value.
 */
using System;
using Rebex.Net.Tls13;
namespace ipksn {
internal interface IUpdatableCipherState : ovpaa, ICipherState, IDisposable {
    void Update(yhazu state);
}
}
