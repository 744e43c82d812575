using System;
using System.Net;
using A;

namespace Rebex.Net
{
	/// <summary>
	/// Used to register the <see cref="HttpRequestCreator"/> implementation as the <see cref="System.Net"/> namespace creator of HTTP(S) requests.
	/// </summary>
	/// <remarks>
	/// <para> This singleton class is used the create instance of the <see cref="IWebRequestCreate" /> interface and register it in <see cref="WebRequest"/> class
	/// and thus replace the .NET platform implementation of HTTP(S) requests.      
	/// </para>
	/// </remarks>
	internal class HttpWebRequestCreator : IWebRequestCreate
	{
		/// <summary>
		/// This single instance is what gets registered with WebRequest. Create fails until
		/// RegisterProxy supplies the HttpRequestCreator that does the work.
		/// </summary>
		private static HttpWebRequestCreator instance = new HttpWebRequestCreator();
		private HttpRequestCreator proxy;

		private HttpWebRequestCreator() {}

		/// <summary>
		/// Gets the instance of this class.
		/// </summary>
		/// <value>The current instance.</value>
		public static HttpWebRequestCreator Instance
		{
			get
			{
				return HttpWebRequestCreator.instance;
			}
		}

		WebRequest IWebRequestCreate.Create(Uri uriRequested)
		{
			if (proxy == null)
			{
				throw new InvalidOperationException("Call HttpRequestCreator.Register first.");
			}

			return this.proxy.Create(uriRequested);
		}

		/// <summary>
		/// Replaces any earlier creator, and later Create calls go to the new one.
		/// </summary>
		internal void RegisterProxy(HttpRequestCreator proxy)
		{
			this.proxy = proxy;
		}
	}
}
