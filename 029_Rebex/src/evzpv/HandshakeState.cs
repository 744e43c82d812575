/*
 * Holds the state of one handshake as public fields with no logic of its own. Any code holding a
 * reference can read or change any field, so callers must keep the fields consistent among
 * themselves.
 */
using Rebex.Net.Tls13.CryptoServices.KeySchedule;
using Rebex.Security.Certificates;
using System.Collections.Generic;

namespace evzpv
{
    internal class HandshakeState
    {
        public liren<xpwck> currentKeySchedule;
        public List<KeyedEntry> entries;
        /// <summary>
        /// Key schedules are stored by their KeyScheduleType, so each type maps to at most one
        /// schedule.
        /// </summary>
        public IDictionary<KeyScheduleType, xpwck> keySchedules;
        public aqqms<ckbwv> pendingItems;
        public liren<oqqhu> selectedOption;
        public liren<CertificateChain> localCertificateChain;
        public liren<CertificateChain> remoteCertificateChain;
        public bool handshakeFlag;
        public benax settings;
        public vicwn context;
        public liren<cwoqe> clientValue;
        public liren<cwoqe> serverValue;
        public liren<dfbep> clientExtension;
        public liren<dfbep> serverExtension;
        public int counter;
        public jccfr state;
        public System.Collections.Generic.Stack<wrash> pendingStack;
        public int? selectedIndex;
    }
}
