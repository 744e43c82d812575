/*
 * Decodes raw record bytes into records. It uses the ypcyd context carried in ct.rgrbl for the
 * deserializer settings, hands each decoded record to context.bglzo and logs it at Debug.
 */
using System;
using Rebex;
namespace swhhl
{
	internal static class rfnsf
	{
		/// <summary>
		/// Per-stream state: eecuy starts false, and the shown code only ever sets it to true, once
		/// a record decodes while context.jdttq is on.
		/// </summary>
		public class bsgrh
		{
			private bool earlyDataAccepted;

			public bsgrh()
			{
				this.eecuy = false;
			}

			public bool eecuy
			{
				get
				{
					return this.earlyDataAccepted;
				}
				set
				{
					this.earlyDataAccepted = value;
				}
			}
		}

		public static vsckm<urpyx<byte>, bsgrh, sdecp, mqfmi<bsgrh, psikz<lvhqj>>> vabbn(jmnvw deserializer, yxnba log)
		{
			if (deserializer == null)
			{
				throw new ArgumentNullException("deserializer");
			}
			if (log == null)
			{
				throw new ArgumentNullException("log");
			}
			return delegate(urpyx<byte> arg, bsgrh rstate, sdecp ct)
			{
				// A null state on the first call gets a fresh bsgrh, which is returned with the
				// result so later calls reuse it.
				rstate = (rstate ?? new bsgrh());
				ypcyd context = ct.rgrbl as ypcyd;
				psikz<lvhqj> result = deserializer.lijmz(arg, vmlce<mnprx>.dsfjo, context.bvxbk, context.jvwge);
				if (result.fiwmw && context.jdttq)
				{
					rstate.eecuy = true;
				}
				// Warns about a failed decode only while jdttq is on and no record has yet decoded
				// successfully; after the first success such errors are not logged here.
				if (context.jdttq && !rstate.eecuy && result.uwajv && yfkpf.fmtwj(result.bjtik))
				{
					log.mlxoo(LogLevel.Warning, "TLS", "Error while decrypting data (skipping O-RTT data).");
				}
				if (result.fiwmw)
				{
					lvhqj record = result.tyzxh;
					context.bglzo(record);
					if (probh.ldifa(log, LogLevel.Debug))
					{
						rfnsf.LogReceivedRecord(log, record);
					}
				}
				return rdpsx.padei<psikz<lvhqj>, bsgrh>(rstate, result);
			};
		}

		private static void LogReceivedRecord(yxnba log, lvhqj record)
		{
			probh.yzefz(log, LogLevel.Debug, "TLS", uaoox.srcms("Received TLS packet ({0}):", sjrbc.usbyo(record.eyonq)), record.dfngg);
		}
	}
}
