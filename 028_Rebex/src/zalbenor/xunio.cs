/*
 * Sends control-connection replies through dtehx. Each helper reports any exception through onktc
 * and returns false rather than throwing. cjpuf compares the protection setting riqdp with
 * ahtah.csifb: ppqid requires csifb, wbrwl always passes, ruuzh requires csifb to be false, and
 * any other value is refused with a 550 reply.
 */
using System;
using System.Threading.Tasks;

namespace zalbenor
{
	internal partial class xunio : bftve, IAsyncDisposable, llojv, gtmpa
	{
		private async Task<bool> iwcjp(string response)
		{
			bool result;
			try
			{
				await this.dtehx.qfbjb(response).ConfigureAwait(false);
				result = true;
			}
			catch (Exception ex)
			{
				this.onktc(ex, "Unable to send response.", qfbhb.Info, false);
				result = false;
			}
			return result;
		}

		private async Task<bool> gwbln()
		{
			bool result;
			try
			{
				// With no qnuid, the preset ukjwa reply is sent as it stands; otherwise qnuid is
				// sent under code 220.
				if (string.IsNullOrEmpty(this.qnuid))
				{
					await this.dtehx.qfbjb(ukjwa).ConfigureAwait(false);
				}
				else
				{
					await this.dtehx.ywpps("220", this.qnuid).ConfigureAwait(false);
				}
				result = true;
			}
			catch (Exception ex)
			{
				this.onktc(ex, "Unable to send welcome message.", qfbhb.Info, false);
				result = false;
			}
			return result;
		}

		private async Task<bool> cjpuf()
		{
			string message;
			switch (this.riqdp)
			{
			case pczgd.ppqid:
				if (this.ahtah.csifb)
				{
					return true;
				}
				message = "521 Data connection cannot be opened. TLS protection is required.";
				break;
			case pczgd.wbrwl:
				return true;
			case pczgd.ruuzh:
				if (!this.ahtah.csifb)
				{
					return true;
				}
				message = "521 Data connection cannot be opened with current 'PROT' settings.";
				break;
			default:
				message = "550 Internal server error. Unexpected data protection value.";
				break;
			}
			// Every refused case reaches this line, sends its reply through plsta and then returns
			// false.
			await this.plsta(message).ConfigureAwait(false);
			return false;
		}
	}
}
