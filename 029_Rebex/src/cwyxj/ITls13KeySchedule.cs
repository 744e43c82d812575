/*
 * TLS 1.3 key schedule steps over vkvvp secrets. An initial secret comes from an algorithm and
 * input, and next and final stages follow. Client and server secrets can mix in a key share, named
 * group and cipher suite. Other steps combine two secrets, update client or server secrets, and
 * derive exporter, resumption and finished-key secrets.
 */
using Rebex.Net.Tls13;
using System;

namespace cwyxj
{
    internal interface ITls13KeySchedule : IDisposable
  {
    vkvvp DeriveInitialSecret(jcdwe algorithm, dkzym input, uluvb context, ughji settings = null);

    vkvvp DeriveNextSecret(vkvvp secret, uluvb context);

    vkvvp DeriveFinalSecret(vkvvp secret, uluvb context);

    vkvvp DeriveClientSecret(vkvvp secret, uluvb context, bbcao<dyksc> keyShare, NamedGroup? group, StandardCipherSuite cipherSuite);

    vkvvp DeriveServerSecret(vkvvp secret, uluvb context, bbcao<dyksc> keyShare, NamedGroup? group, StandardCipherSuite cipherSuite);

    vkvvp CombineSecrets(vkvvp first, vkvvp second);

    vkvvp UpdateClientSecret(vkvvp secret);

    vkvvp UpdateServerSecret(vkvvp secret);

    vkvvp DeriveExporterSecret(vkvvp secret);

    vkvvp DeriveResumptionSecret(vkvvp secret);

    vkvvp DeriveFinishedKey(vkvvp secret);
  }
}
