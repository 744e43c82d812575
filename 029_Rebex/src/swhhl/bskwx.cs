/*
 * Builds the send step for outgoing records. It logs the record, picks a serialization mode via
 * obctv.crpwt, serializes with recordSerializer.qrrwb and maps a successful jsuaa result to
 * records.awpan(bc.tulep).
 */
using System;
using Rebex;
namespace swhhl
{
	internal static class bskwx
	{
		public static dkoex<bekkl, psikz<bekkl>> whjoh(zqmlo recordSerializer, tzopk channelSettings, yxnba log)
		{
			if (recordSerializer == null)
			{
				throw new ArgumentNullException("recordSerializer");
			}
			if (channelSettings == null)
			{
				throw new ArgumentNullException("channelSettings");
			}
			if (log == null)
			{
				throw new ArgumentNullException("log");
			}
			return delegate(bekkl records)
			{
				psikz<bekkl> result;
				try
				{
					bskwx.LogSentRecord(log, records);
					gbice mode = obctv.crpwt(records, channelSettings);
					result = msnqk.zzdvk<jsuaa, bekkl>(recordSerializer.qrrwb(records.awfib, records.qeuzk, mode, records.bcfzq, records.hjnet), delegate(jsuaa bc)
					{
						return records.awpan(bc.tulep);
					});
				}
				finally
				{
					// Runs even when logging or serialization throws, so records.luuvn is reached
					// on every way out of the delegate.
					records.luuvn();
				}
				return result;
			};
		}

		private static void LogSentRecord(yxnba log, bekkl requestData)
		{
			// Skips all formatting, including the byte dump, when Debug logging is off.
			if (!probh.ldifa(log, LogLevel.Debug))
			{
				return;
			}
			probh.yzefz(log, LogLevel.Debug, "TLS", uaoox.srcms("Sending TLS packet ({0}):", sjrbc.usbyo(requestData.qeuzk)), requestData.awfib);
			switch (requestData.qeuzk)
			{
			case fttpd.mgnjg:
			{
				// dqbxt(null) may yield something other than an hppwe; then only the dump written
				// above remains and the switch falls out.
				hppwe alert = requestData.jznou.dqbxt(null) as hppwe;
				if (alert != null)
				{
					probh.xikof(log, LogLevel.Debug, "TLS", "Sending {0}.", alert);
					return;
				}
				break;
			}
			case fttpd.ubvec:
			{
				atmke handshake = requestData.jznou.dqbxt(null) as atmke;
				if (handshake != null)
				{
					probh.xikof(log, LogLevel.Debug, "TLS", "Sending {0}.", handshake.oxqvj.ToString());
					return;
				}
				break;
			}
			}
		}
	}
}
