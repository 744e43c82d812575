/*
 * Per-call audio measurements as floats plus a codec name; unlike most types here, none of its
 * fields has a Specified flag.
 */
namespace Rebex.Exchange
{
	internal class AudioQualityType
	{
		public float NMOS;

		public float NMOSDegradation;

		public float NMOSDegradationPacketLoss;

		public float NMOSDegradationJitter;

		public float Jitter;

		public float PacketLoss;

		public float RoundTrip;

		public float BurstDensity;

		public float BurstDuration;

		public string AudioCodec;
	}
}
