/*
 * Groups TLS state as public fields with no logic of its own: side, message list, keys by schedule
 * type, certificate chains, cipher suite, key-update and retry status, read and written directly
 * by other code.
 */
using System.Collections.Generic;
using Rebex.Net.Tls13.CryptoServices.KeySchedule;
using Rebex.Security.Certificates;

namespace wyysf
{
    internal class TlsState
    {

    public zsxki<uoaxo> Side;

    /// <summary>
    /// The class assigns nothing itself, so this list, Keys and SendBuffer are null until set.
    /// </summary>
    public List<TlsMessage> Messages;

    public IDictionary<KeyScheduleType, uoaxo> Keys;

    public bibmx<sfvet> Options;

    public zsxki<wdovd> ClientState;

    public zsxki<CertificateChain> RemoteCertificateChain;

    public zsxki<CertificateChain> LocalCertificateChain;

    public bool KeyUpdateSupported;

    public zchie KeyUpdateState;

    public tokuc CipherSuite;

    public zsxki<wigsw> DebugKeys;

    public zsxki<wigsw> ServerKeyMaterial;

    public zsxki<uiryo> ClientHandshakeKeys;

    public zsxki<uiryo> ServerHandshakeKeys;

    public int RetryCount;

    public ldook History;

    public Stack<goyrg> SendBuffer;

    /// <summary>
    /// Nullable, so null means no start has been recorded.
    /// </summary>
    public int? HistoryStart;
    }
}
