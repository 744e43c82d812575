// Written from its callers (050's HttpWebRequestCreator and ClientCache, and their copies HttpRequestWebRequestCreator,
// WebRequestCreatorProxy and HttpClientCache): the creator of HTTP(S) requests. It makes PipelinedWebRequest objects
// (HTTP/1.1 over 009's HttpConnection, secured by 029's TlsSocket for https) and keeps their kept-alive connections in
// its ClientCache; Register makes it .NET's creator of http and https requests through HttpWebRequestCreator.
using System;
using System.Net;
using Rebex;

namespace Rebex.Net
{
	/// <summary>
	/// Creates HTTP and HTTPS requests; a request to a host whose kept-alive connection is cached goes over that
	/// connection.
	/// </summary>
	internal class HttpRequestCreator
	{
		private readonly HttpSettings settings;
		private readonly ClientCache cache;

		public HttpRequestCreator()
		{
			this.settings = new HttpSettings();
			this.cache = new ClientCache(this);
			this.SocketFactory = CustomSocketFactory.WrapFactory(null, null);
		}

		/// <summary>
		/// Gets the settings of the requests this creator makes.
		/// </summary>
		public HttpSettings Settings
		{
			get { return this.settings; }
		}

		/// <summary>
		/// Gets or sets the factory of the requests' sockets (plain TCP sockets by default).
		/// </summary>
		public ISocketFactory SocketFactory { get; set; }

		/// <summary>
		/// Gets or sets the TLS parameters of HTTPS requests (the server's certificate check among them).
		/// </summary>
		public TlsParameters TlsParameters { get; set; }

		/// <summary>
		/// Gets or sets the log writer.
		/// </summary>
		public ILogWriter LogWriter { get; set; }

		internal ClientCache Cache
		{
			get { return this.cache; }
		}

		/// <summary>
		/// Makes this creator the one <see cref="WebRequest.Create(Uri)"/> calls for http and https URIs.
		/// </summary>
		public void Register()
		{
			HttpWebRequestCreator.Instance.RegisterProxy(this);
			// "http://" is longer than .NET's own "http:" prefix, which cannot be registered again, so it wins
			WebRequest.RegisterPrefix(Uri.UriSchemeHttp + Uri.SchemeDelimiter, HttpWebRequestCreator.Instance);
			WebRequest.RegisterPrefix(Uri.UriSchemeHttps + Uri.SchemeDelimiter, HttpWebRequestCreator.Instance);
		}

		/// <summary>
		/// Creates a request for the URI: the cached request of a kept-alive connection to its host, reset to this URI,
		/// or a new one.
		/// </summary>
		public WebRequest Create(Uri uri)
		{
			string key = HttpHelpers.GetConnectionKey(uri, null);
			PipelinedWebRequest request = this.cache.TryGetClient(this.SocketFactory, key, uri);
			if (request != null)
			{
				Log(LogLevel.Debug, "HTTP", "Reusing a kept-alive connection to " + key + ".");
				request.Reset(uri);
				return request;
			}

			return new PipelinedWebRequest(this, key, uri);
		}

		internal void Log(LogLevel level, string area, string message)
		{
			ILogWriter writer = this.LogWriter;
			if (writer != null && level >= writer.Level)
				writer.Write(level, typeof(HttpRequestCreator), 0, area, message);
		}
	}

	/// <summary>
	/// Settings of the requests an <see cref="HttpRequestCreator"/> makes.
	/// </summary>
	internal class HttpSettings
	{
		private int httpSessionCacheTimeout = 50000;

		/// <summary>
		/// Gets or sets how long (in milliseconds) an idle kept-alive connection stays cached (50 seconds by default).
		/// </summary>
		public int HttpSessionCacheTimeout
		{
			get { return this.httpSessionCacheTimeout; }
			set { this.httpSessionCacheTimeout = value; }
		}
	}
}
