/*
 * Holds the settings one channel is built from: an MTU value, a log, the channel settings and
 * three delegates that produce tasks or network contexts. The constructor rejects null for all of
 * these except the DTLS completion factory, which gets a default instead.
 */
using uasit = System.Threading.Tasks.Task;
namespace idwzl
{
    internal class kxaje
    {
        public int eochd { get; private set; }
        public cjbnu inxdw { get; private set; }
        public System.Func<uasit> ykpgs { get; private set; }
        public System.Func<ftntf, xaiez> pvjek { get; private set; }
        public ofenp svgfh { get; private set; }
        public System.Func<ohuvg, xaiez, uasit> nkscv { get; private set; }

        /// <summary>
        /// The mtu value is stored as given, with no range check.
        /// </summary>
        public kxaje(int mtu, System.Func<uasit> getDataFlowCompletedTaskFunc, System.Func<ftntf, xaiez> networkContextFactory, System.Func<ohuvg, xaiez, uasit> dtlsCompletionTaskFactory, ofenp channelSetting, cjbnu log)
        {
            if (getDataFlowCompletedTaskFunc == null)
                throw new System.ArgumentNullException("getDataFlowCompletedTaskFunc");
            if (networkContextFactory == null)
                throw new System.ArgumentNullException("networkContextFactory");
            if (channelSetting == null)
                throw new System.ArgumentNullException("channelSettings");
            if (log == null)
                throw new System.ArgumentNullException("log");

            this.eochd = mtu;
            this.inxdw = log;
            this.ykpgs = getDataFlowCompletedTaskFunc;
            this.pvjek = networkContextFactory;
            this.svgfh = channelSetting;
            // A null factory becomes a lambda that ignores both arguments and returns dwxsl.jtzzd,
            // so nkscv is never null.
            this.nkscv = dtlsCompletionTaskFactory ?? ((dtlsComplitionTaskHandle, dtlsContext) => dwxsl.jtzzd);
        }
    }
}
