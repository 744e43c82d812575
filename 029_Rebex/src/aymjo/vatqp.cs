/*
 * Builds a converter that deserializes a stream made from a record's hcmbl into a message, logs it
 * under the TLS category and wraps it in a begnh, plus a predicate over packets.
 */
namespace aymjo
{
	internal static class vatqp
	{

		public static System.Func<gtekp<yibxx>, gtekp<bthou>> kaudn(mxawf deserializer, krlpd log)
		{
			// Both arguments are checked once, when the converter is built.
			if ((deserializer == null ? 0 : 1) == 0)
			{
				throw new System.ArgumentNullException("deserializer");
			}
			if ((log == null ? 0 : 1) == 0)
			{
				throw new System.ArgumentNullException("log");
			}
			return delegate(gtekp<yibxx> packet)
			{
				yibxx record = packet.cdkbs;
				bthou message;
				using (cjvbo stream = bzdty.hghau.kgoiy(record.hcmbl))
				{
					message = deserializer.bngxc(stream);
				}
				vatqp.LogReceived(log, message);
				return avqik.makkc<bthou>(new begnh((ttjij<bthou>)message, ttjij<System.Exception>.easth, true));
			};
		}

		static void LogReceived(krlpd log, bthou message)
		{
			// The alert summary is logged only at Info, while the full message always goes to
			// cclxq at Debug.
			if (qjone.tfvvy(log, Rebex.LogLevel.Info))
			{
				qjone.cclxq(log, Rebex.LogLevel.Info, "TLS", "Alert:{0} was received.", (object)message.dhllj());
			}
			qjone.cclxq(log, Rebex.LogLevel.Debug, "TLS", "Received {0}.", (object)message);
		}

		public static bool dwheb(gtekp<yibxx> packet, nqngb context)
		{
			// Result packets always match.
			return packet.aqraw<bool>(
				delegate(begnh result) { return true; },
				delegate(yibxx record) { return record.otclj == ssdvo.zruzd && record.nzwgl == trrpt.unqhn; });
		}
	}
}
