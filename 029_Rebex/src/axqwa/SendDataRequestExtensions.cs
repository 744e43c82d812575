/*
 * Chooses the record version written for an outgoing request.
 */
namespace axqwa
{
    internal static class SendDataRequestExtensions
    {
        public static wqcdh SelectRecordVersion(this dfpzg sendDataRequest, zjntd channelSettings)
        {
            if (ReferenceEquals(sendDataRequest, null))
            {
                throw new System.ArgumentNullException("sendDataRequest");
            }
            // Only when tkgdj.byeku is set and channelSettings.nbeem equals wotqy.eumdn is ugxdh
            // used; every other case gets miqko.
            if (!sendDataRequest.tkgdj.byeku || channelSettings.nbeem != wotqy.eumdn)
            {
                return wqcdh.miqko;
            }
            return wqcdh.ugxdh;
        }
    }
}
