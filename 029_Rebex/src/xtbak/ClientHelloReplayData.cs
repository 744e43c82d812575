/*
 * Holds a required client-hello byte buffer and a replay-records byte buffer, both set once at
 * construction, plus two static preset buffers cast from cybci.dijlp values.
 */
namespace xtbak
{
   internal class ClientHelloReplayData
   {
      public ClientHelloReplayData(cybci.msihl<byte> clientHelloRawData, cybci.msihl<byte> replayRecordsData)
      { 
         // Only the client-hello buffer is checked; the replay-records buffer is stored whatever
         // its sxxcu state.
         if (clientHelloRawData.sxxcu) {
            throw new System.ArgumentNullException("clientHelloRawData"); 
         }
         this.ClientHelloRawData = clientHelloRawData;
         this.ReplayRecordsData = replayRecordsData;
      }

      public cybci.msihl<byte> ClientHelloRawData { get; private set; }
      public cybci.msihl<byte> ReplayRecordsData { get; private set; }

      public static cybci.msihl<byte> PresetData { get { return (cybci.msihl<byte>)cybci.dijlp.blowa; } }
      public static cybci.msihl<byte> AlternatePresetData { get { return (cybci.msihl<byte>)cybci.dijlp.xtjqr; } }
   }
}
