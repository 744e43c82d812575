/*
 * Computes Finished verify data by expanding the base secret into a Finished key, then taking an
 * HMAC of the handshake transcript hash under that key.
 */
using Rebex.Security.Cryptography;

namespace Rebex.Networking.Tls
{
    internal static class FinishedData
    {
        #region Common methods
		
        public static ArraySlice<byte> ComputeVerifyData(Context context, Secret baseKey, HandshakeTranscript transcript, HashingAlgorithmId hashingAlgorithmId)
        {
            // The derived key is as long as the chosen algorithm's hash output.
            Secret finishedKey = KeySchedule.ExpandLabel(baseKey, TlsLabels.Finished, new HashValue((ArraySlice<byte>)Buffers.Empty), (int)HashingAlgorithmInfo.GetHashSize(hashingAlgorithmId), hashingAlgorithmId);
            using (HashingAlgorithm ha = context.CreateHashingAlgorithm(hashingAlgorithmId))
            {
                // klic
                ha.KeyMode = HashingAlgorithmKeyMode.HMAC;
                ha.SetKey(finishedKey.Key.ToArray());

                // The HMAC input is the transcript's hash, not the raw handshake messages.
                return (ArraySlice<byte>)ha.ComputeHash(transcript.Hash.ToArray());
            }
        }

        #endregion
    }
}
