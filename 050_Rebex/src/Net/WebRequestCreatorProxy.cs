/*
 * Forwards web request creation through one shared instance to the HttpRequestCreator most
 * recently passed to SetCreator, and fails until one has been set.
 */
namespace Rebex.Net
{

	using System;

	/// <summary>
	/// This class or member is for internal use only.
	/// </summary>
	/// <exclude/>
	class WebRequestCreatorProxy : System.Net.IWebRequestCreate
	{
		HttpRequestCreator impl;
		/// <summary>
		/// Created during type initialization; the private constructor makes this the only instance
		/// that Instance returns.
		/// </summary>
		static WebRequestCreatorProxy singleton = new WebRequestCreatorProxy();

		WebRequestCreatorProxy() { }

		public static WebRequestCreatorProxy Instance { get { return singleton; } }

		System.Net.WebRequest System.Net.IWebRequestCreate.Create(Uri uri)
		{
			if (impl == null)
			{
				throw new InvalidOperationException("Call HttpRequestCreator.Register first.");
			}
			return impl.Create(uri);
		}
		internal void SetCreator(HttpRequestCreator creator)
		{
			impl = creator;
		}
	}
}
