/*
 * Adapts an HttpRequestCreator to the IWebRequestCreate interface through one shared instance.
 * SetCreator must run before Create, which otherwise throws InvalidOperationException; Create
 * passes each URI on to the stored creator.
 */
using System;
using System.Net;

namespace Rebex.Net
{
	/// <summary>
	/// Wraps <see cref="HttpRequestCreator"/> as <see cref="IWebRequestCreate"/>.
	/// </summary>
	class HttpRequestWebRequestCreator : IWebRequestCreate
	{
		public static HttpRequestWebRequestCreator Instance { get { return instance; } }

		private static HttpRequestWebRequestCreator instance = new HttpRequestWebRequestCreator();
		private HttpRequestCreator creator;

		private HttpRequestWebRequestCreator()
		{
		}

		WebRequest IWebRequestCreate.Create(Uri requestUri)
		{
			// if not initialized then don't initialize
			if (creator == null)
				throw new InvalidOperationException("Call HttpRequestCreator.Register first.");

			return creator.Create(requestUri);
		}

		/// <summary>
		/// A later call replaces the earlier creator.
		/// </summary>
		internal void SetCreator(HttpRequestCreator creator)
		{
			this.creator = creator;
		}
	}
}
