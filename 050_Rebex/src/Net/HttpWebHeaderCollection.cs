using System.Net;

namespace Rebex.Net
{
	/// <summary>
	/// Provides an insulator over .NET framework <see cref="WebHeaderCollection"/> class.
	/// </summary>
	internal class HttpWebHeaderCollection : HttpHeaderCollectionBase
	{
		private readonly WebHeaderCollection headers;

		/// <summary>
		/// Initializes a new instance of the <see cref="HttpWebHeaderCollection"/> class.
		/// </summary>
		public HttpWebHeaderCollection()
			: this(new WebHeaderCollection())
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="HttpWebHeaderCollection"/> class.
		/// </summary>
		/// <param name="original">The original collection to be wrapped.</param>
		public HttpWebHeaderCollection(WebHeaderCollection original)
		{
			// Existing headers are copied into the base collection once, at construction. The Do
			// overrides below forward later edits to the wrapped collection.
			this.headers = original;
			foreach (string key in original.AllKeys)
			{
				foreach (string v in original.GetValues(key))
				{
					base.AddValue(key, v);
				}
			}
		}

		/// <summary>
		/// Gets the original <see cref="WebHeaderCollection"/> this collection wraps.
		/// </summary>
		public WebHeaderCollection Original
		{
			get
			{
				return this.headers;
			}
		}

		/// <summary>
		/// Adds the specified value to this collection.
		/// </summary>
		/// <param name="name">The header name.</param>
		/// <param name="value">The header value.</param>
		protected override void DoAdd(string name, string value)
		{
			// Appends another value under the name, keeping any earlier values.
			this.headers.Add(name, value);
		}

		/// <summary>
		/// Sets the specified value to this collection.
		/// </summary>
		/// <param name="name">The header name.</param>
		/// <param name="value">The header value.</param>
		protected override void DoSet(string name, string value)
		{
			// Indexer assignment replaces every value of the header, unlike DoAdd, which appends.
			this.headers[name] = value;
		}

		/// <summary>
		/// Clears the content of this collection.
		/// </summary>
		protected override void DoClear()
		{
			this.headers.Clear();
		}
	}
}
