/*
 * Builds the error step of a pipeline. The returned async function passes successful results
 * through. For qualifying errors it logs them, serializes and sends an alert on the main channel,
 * and calls the wrapped error handler. Errors failing wiyak.yfynr or elcbj are passed on
 * untouched, and errors matching wiyak.ugive are only logged. Any exception raised along the way
 * is reported to the same wrapped handler.
 */
using bcxzt = Rebex.Unit;
namespace idwzl
{
	using System;

	using Rebex;

	// error handling: logs the error, sends an alert and notifies the error handler
	internal static class _Serializer
	{
		/// <summary>
		/// errorHandler may be null; the other dependencies are required. Every path returns
		/// bcxzt.Value with the original result.
		/// </summary>
		public static Func<pkmnu<TRight>, bcxzt, xaiez, uybxl<elrzj<bcxzt, pkmnu<TRight>>>> Create<TRight>(ioqdg mainChannel, Func<ohuvg, xaiez, uasit> errorHandler, ughkx alertSerializer, cjbnu log)
		{
			if (mainChannel == null)
				throw new ArgumentNullException("mainChannel");

			if (alertSerializer == null)
				throw new ArgumentNullException("alertSerializer");

			if (log == null)
				throw new ArgumentNullException("log");

			// A null errorHandler is replaced by a function returning dwxsl.jtzzd, so safeHandler
			// can be called on every path.
			Func<ohuvg, xaiez, uasit> handler = errorHandler ?? ((error, context) => dwxsl.jtzzd);
			Func<ohuvg, xaiez, uasit> safeHandler = ogjhp.ydith<ohuvg, xaiez>(handler);

			async uybxl<elrzj<bcxzt, pkmnu<TRight>>> ErrorFunction(pkmnu<TRight> result, bcxzt state, xaiez context)
			{
				Exception failure = null;
				try
				{
					if (result.rjdxr)
						return tczsc.ogklw<pkmnu<TRight>, bcxzt>(bcxzt.Value, result);

					ohuvg error = result.oooll;
					if (!wiyak.yfynr(error) || !error.elcbj())
						return tczsc.ogklw<pkmnu<TRight>, bcxzt>(bcxzt.Value, result);

					// Logging comes before the ugive check, so errors that stop there are still
					// logged.
					LogError(log, error);
					if (wiyak.ugive(error))
						return tczsc.ogklw<pkmnu<TRight>, bcxzt>(bcxzt.Value, result);

					hmyfa alert = wiyak.lqclw(error);
					bool graceful = wiyak.dccff(error);
					supgy<byte> alertData = SerializeAlert(alert, alertSerializer);
					// SendAlert gives back nothing to await. Failures of the send reach the
					// handler through its own continuation.
					SendAlert(alertData, alert, mainChannel, graceful, safeHandler);
					await cibgh.qxheh(safeHandler(error, context), false);
				}
				catch (Exception ex)
				{
					// An exception from any step above, including the first handler call, is
					// recorded and then reported to the handler after the catch block, outside the
					// try.
					hlyon.bmxzg(ex);
					failure = ex;
				}

				if (failure != null)
					await cibgh.qxheh(safeHandler((ohuvg)failure, context), false);

				return tczsc.ogklw<pkmnu<TRight>, bcxzt>(bcxzt.Value, result);
			}
			return ErrorFunction;
		}

		private static void LogError(cjbnu log, ohuvg error)
		{
			// Nothing is logged when Error level is off or when wiyak.dccff marks the error
			// graceful.
			if (!nfitb.lzlde(log, LogLevel.Error) || wiyak.dccff(error))
				return;

			if (!string.IsNullOrEmpty(error.csoyp))
				nfitb.qdsgh(log, LogLevel.Error, "TLS", "An error occurred: {0}", error.csoyp);

			kfstl<Exception> exception = error.jvkjj;
			// An attached exception is logged in place of the alert, at Debug when wiyak.icosf
			// holds and at Error otherwise. The alert branch below runs only when no exception is
			// attached.
			if (exception.znyfr)
			{
				LogLevel level = wiyak.icosf(error) ? LogLevel.Debug : LogLevel.Error;
				nfitb.qdsgh(log, level, "TLS", "An error occurred: {0}", error.jvkjj.mfxef());
				return;
			}

			kfstl<hmyfa> alert = error.bvcgc;
			if (alert.znyfr)
				nfitb.qdsgh(log, LogLevel.Error, "TLS", "An error occurred: {0}.", error.bvcgc.mfxef());
		}

		private static void SendAlert(supgy<byte> alertData, hmyfa alert, ioqdg channel, bool graceful, Func<ohuvg, xaiez, uasit> errorHandler)
		{
			cibgh.wdsgy<int, uasit>(
				channel.fxfam(new jpmnn(alertData, gyxol.Alert, alert), kfstl<rhoes>.oacfq, kfstl<rhoes>.oacfq, graceful),
				async (uybxl<int> sending) =>
				{
					// Only a send with tbmrl set is reported. Its pfwxy exception goes to the
					// handler with bfbkp.kpmys as context, since no caller context reaches this
					// method.
					if (!((uasit)sending).tbmrl)
						return;

					hlyon.bmxzg(((uasit)sending).pfwxy);
					await cibgh.qxheh(errorHandler((ohuvg)(Exception)((uasit)sending).pfwxy, (xaiez)bfbkp.kpmys), false);
				});
		}

		private static supgy<byte> SerializeAlert(hmyfa alert, ughkx alertSerializer)
		{
			// The alert bytes are taken with ppore before the using block disposes the buffer.
			using (hhquf buffer = pdvwg.keyla.ezggz())
			{
				alertSerializer.cucrw(alert, buffer);
				return buffer.ppore();
			}
		}
	}
}
