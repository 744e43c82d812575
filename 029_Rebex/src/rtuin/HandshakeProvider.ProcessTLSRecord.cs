/*
 * Chooses the record mode for a send request: tqsws only when edmap.teiyb is set and uelsm equals
 * ecmyq.vrsvk, otherwise uvpie.
 */
using System;

namespace rtuin {
    internal static class SendDataRequestExtensions {
        public static llrik GetRecordMode(this aapjw sendDataRequest, pkswd channelSettings) {
            if (sendDataRequest == null)
                throw new ArgumentNullException("sendDataRequest");
            if (!sendDataRequest.edmap.teiyb || (channelSettings.uelsm != ecmyq.vrsvk))
                return llrik.uvpie;
            return llrik.tqsws;
        }
    }
}
