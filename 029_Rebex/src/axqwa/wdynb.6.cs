using System;
using System.Net.Sockets;
using System.Threading.Tasks;
using Rebex;

namespace axqwa
{
	internal abstract partial class wdynb
	{
		/// <summary>
		/// Registers 'authentication' for this connection and starts it.
		/// </summary>
		/// <param name="authentication">Contains negotiation parameters.</param>
		/// <returns>Task</returns>
		internal async Task StartAuthenticationAsync(nviwm authentication)
		{
			if (authentication == null)
				throw new ArgumentNullException(nameof(authentication));
			
			lock (xnifg)
			{
				// Authentication may start only once: the state must be zxdxi.uvdtr, mtkel must be
				// zero and no authentication may be registered yet.
				if (byeay != zxdxi.uvdtr || mtkel != 0x00 || klnbs != null)
					throw new InvalidOperationException("Cannot start authentication in the current state.");

				// Registered under the lock before eqyjf runs, so a second caller fails the check
				// above instead of starting a parallel authentication.
				klnbs = authentication;
			}

			await authentication.eqyjf()
				.ConfigureAwait(continueOnCapturedContext: false);
		}

		/// <summary>
		/// Performs algorithm negotiation and key exchange.
		/// </summary>
		/// <returns>The key exchange in use.</returns>
		internal async Task<uufrj> NegotiateKeyExchangeAsync()
		{
			string lastExchangeExchangeSignature;
			bool lastExchangeIsPreliminaryKeyExchange;

			// jkjpo and vvzuu are copied under the lock so phiof sees a consistent pair.
			lock (xnifg)
			{
				lastExchangeExchangeSignature = jkjpo;
				lastExchangeIsPreliminaryKeyExchange = vvzuu;
			}

			uufrj x = phiof(lastExchangeExchangeSignature, lastExchangeIsPreliminaryKeyExchange);

			kxspo negotiation = x.pmege();
			uufrj preliminaryKeyExchange = null;

			lock (xnifg)
			{
				// Only the first caller installs its exchange; a caller that finds uhdvp set drops
				// its own exchange and returns the one in progress.
				if (uhdvp == null)
				{
					byeay = zxdxi.yqond;

					kziqu = negotiation;
					dcvbj = 0x00;
					uhdvp = x;
				}
				else
				{
					// another key exchange is in progress, dispose current one
					preliminaryKeyExchange = uhdvp;
				}
            }

			if (preliminaryKeyExchange != null)
			{
				await x.DisposeAsync()
					.ConfigureAwait(continueOnCapturedContext: false);

				return preliminaryKeyExchange;
			}

			// When pkbnc.stikg is true, no negotiation round is sent; ujnpu is called and the
			// exchange is returned as is.
			if (pkbnc.stikg == true)
			{
				x.ujnpu();
				return x;
			}

			jsyta(LogLevel.Info, "Performing algorithm negotiation and key exchange.");

			Exception lastException = null;

			try
			{
				await fokhi(kziqu)
					.ConfigureAwait(continueOnCapturedContext: false);
			}
			catch (Exception e)
			{
				lastException = e;
			}

			// clear the current exchange and dispose the new one if something failed
			if (lastException != null)
			{
				// On failure uhdvp is cleared first so a later call can start a fresh exchange,
				// then the new exchange is disposed and the exception rethrown through ttmgl.
				lock (xnifg)
				{
					uhdvp = null;
				}

				await x.DisposeAsync()
					.ConfigureAwait(continueOnCapturedContext: false);

				ttmgl.zpfyg(lastException);
			}

			return x;
		}
	}
}
