/*
 * Holds TLS 1.3 handshake state as public fields that other code reads and writes directly. These
 * include key schedules indexed by KeyScheduleType alongside the one currently selected, paired
 * local and remote values, a list of keyed entries, a pending stack, a counter and an optional
 * limit.
 */
using Rebex.Net.Tls13.CryptoServices.KeySchedule;

namespace cwyxj
{
    internal class Tls13HandshakeState
    {
        public bbcao<vkvvp> currentKeySchedule;
        public System.Collections.Generic.List<KeyedEntry> entries;
        public System.Collections.Generic.IDictionary<KeyScheduleType, vkvvp> keySchedules;
        public cdmdr<axcuh> primaryData;
        public bbcao<trtxk> selectedData;
        public bbcao<euweh> localParameters;
        public bbcao<euweh> remoteParameters;
        public bool accepted;
        public qvlxy settings;
        public lkgey context;
        public bbcao<cgczv> localValue;
        public bbcao<cgczv> remoteValue;
        public bbcao<xwxxb> localData;
        public bbcao<xwxxb> remoteData;
        public int counter;
        public lgsil phase;
        public System.Collections.Generic.Stack<xhalu> pendingStack;
        public int? limit;
    }
}
