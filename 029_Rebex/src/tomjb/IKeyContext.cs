/*
 * Disposable key material for a suite: key and IV bytes, suite info and a CreateState factory.
 */
using System;
using Rebex;

namespace tomjb;

internal interface IKeyContext : IDisposable
{
    tgwys SuiteInfo { get; }
    xfnpp CreateState();
    ecugd<byte> Key { get; }
    ecugd<byte> Iv { get; }
}
