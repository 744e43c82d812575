/*
 * Fetches the Steam Community workshop browse page with the caller's query string appended and
 * returns the body as text. One HttpClient is reused until disposal.
 */
using System;
using System.Net.Http;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;

namespace steamcmdplugin;

#nullable disable
internal sealed class WorkshopBrowserProxy : IDisposable
{
	private readonly HttpClient client = new HttpClient();

	public async Task<string> Browse(string QueryString)
	{
		string requestUri = "https://steamcommunity.com/workshop/browse/?" + QueryString;
		return await (await client.GetAsync(requestUri)).Content.ReadAsStringAsync();
	}

	public void Dispose()
	{
		client?.Dispose();
	}
}
#nullable restore
