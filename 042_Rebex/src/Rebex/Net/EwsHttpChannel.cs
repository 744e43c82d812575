// Written from its callers (Ews.2.cs's VerifyServerAsync: a HEAD of /EWS/Services.wsdl; Ews.Core.cs and the soap
// client): the HTTP channel of the Ews client, a hand-on to .NET's HttpClient. Basic authentication only.
using System;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Threading.Tasks;

namespace Rebex.Net
{
	internal sealed class EwsHttpChannel : IDisposable
	{
		private readonly HttpClient client;
		private readonly Uri baseUri;
		private string authorization;

		public EwsHttpChannel(Uri baseUri, TimeSpan timeout)
		{
			this.baseUri = baseUri;
			var handler = new HttpClientHandler { UseCookies = false, AllowAutoRedirect = false };
			client = new HttpClient(handler) { Timeout = timeout };
		}

		public void SetCredentials(string userName, string password)
		{
			authorization = Convert.ToBase64String(Encoding.UTF8.GetBytes(userName + ":" + password));
		}

		/// <summary>HEAD of a path: the status the server answers with, and its headers.</summary>
		public async Task<HttpResponseMessage> HeadAsync(string path)
		{
			var request = new HttpRequestMessage(HttpMethod.Head, new Uri(baseUri, path));
			try
			{
				return await client.SendAsync(request).ConfigureAwait(false);
			}
			catch (HttpRequestException ex)
			{
				throw new EwsException(ex.Message, ex, EwsExceptionStatus.ConnectFailure);
			}
		}

		/// <summary>Posts a SOAP envelope; a status other than 200 (or 500 with a fault) is an EwsException.</summary>
		public async Task<string> PostSoapAsync(string path, string action, string envelope)
		{
			var request = new HttpRequestMessage(HttpMethod.Post, new Uri(baseUri, path));
			request.Content = new StringContent(envelope, Encoding.UTF8, "text/xml");
			request.Headers.Add("SOAPAction", "\"" + action + "\"");
			if (authorization != null)
			{
				request.Headers.Authorization = new AuthenticationHeaderValue("Basic", authorization);
			}

			HttpResponseMessage response;
			try
			{
				response = await client.SendAsync(request).ConfigureAwait(false);
			}
			catch (HttpRequestException ex)
			{
				throw new EwsException(ex.Message, ex, EwsExceptionStatus.ConnectionClosed);
			}
			catch (TaskCanceledException ex)
			{
				throw new EwsException("The operation has timed out.", ex, EwsExceptionStatus.Timeout);
			}

			using (response)
			{
				if (response.StatusCode == HttpStatusCode.Unauthorized)
				{
					throw new EwsException("The server refused the credentials (401 Unauthorized).", EwsExceptionStatus.ProtocolError, response.StatusCode);
				}
				string body = await response.Content.ReadAsStringAsync().ConfigureAwait(false);
				if (response.StatusCode != HttpStatusCode.OK && !(response.StatusCode == HttpStatusCode.InternalServerError && body.Contains("Fault")))
				{
					throw new EwsException("The server answered " + (int)response.StatusCode + " " + response.ReasonPhrase + ".", EwsExceptionStatus.ProtocolError, response.StatusCode);
				}
				return body;
			}
		}

		public void Dispose()
		{
			client.Dispose();
		}
	}
}
