namespace lcfzw
{
	using System;
	using System.ComponentModel;
	using System.IO;

	/// <summary>
	/// Provides <b>read-only</b> access to ContentInfo,
	/// which is part of digitally signed data structure as defined in PKCS #7.
	/// </summary>
	/// <threadsafety static="true" instance="false"/>
	public class ContentData
	{
		private readonly Oid contentType;
		private readonly StreamValue content;
		private byte[] data;

		/// <summary>
		/// Initializes a new instance of the <b>ContentData</b> as non-detached data
		/// with the data content type.
		/// </summary>
		public ContentData(byte[] content) : this(new Oid(StringTable.Get(24590)), content)
		{
		}
		/// <summary>
		/// Initializes a new instance of the <b>ContentData</b> as non-detached data.
		/// </summary>
		/// <param name="contentType">Type of content.</param>
		/// <param name="content">Content of the message inforamtion.</param>
		/// <remarks>
		/// Non-detached data means that ContentInfo structure contains encapsulated content MessageInfo.
		/// </remarks>
		/// <exception cref="ArgumentNullException"><b>contentType</b> or <b>content</b> is a null reference.</exception>
		public ContentData(Oid contentType, byte[] content)
		{
			if (contentType == null) throw new ArgumentNullException("contentType");
			if (content == null) throw new ArgumentNullException("content");

			this.contentType = contentType;
			this.content = new StreamValue(content);
		}

		internal ContentData(Oid contentType, StreamValue content)
		{
			if (contentType == null) throw new ArgumentNullException("contentType");
			if (content == null) throw new ArgumentNullException("content");

			this.contentType = contentType;
			this.content = content;
		}

		/// <summary>
		/// Initializes a new instance of the <b>ContentData</b> as non-detached data
		/// with the data content type.
		/// </summary>
		internal ContentData(MemoryBuffer content)
		{
			contentType = new Oid(StringTable.Get(24590));
			this.content = new StreamValue(content);
		}

		/// <summary>
		/// Initializes a new instance of the <b>ContentData</b> with empty content
		/// and the data content type.
		/// </summary>
		internal ContentData()
		{
			contentType = new Oid(StringTable.Get(24590));
			content = new StreamValue(new byte[0]);
		}

		/// <summary>
		/// Gets the type of content.
		/// </summary>
		/// <value><see cref="Oid"/> object that contains type of content.</value>
		public Oid ContentType => contentType;
		/// <summary>
		/// Gets <b>copy of the contents</b> of the current instance.
		/// </summary>
		/// <value>An array of type <b>Byte</b> that contains message and all of its encapsulated data.</value>
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Browsable(false)]
		[Obsolete("This property has been deprecated. Please use ToArray() method instead.", false)]
		public byte[] Content
		{
			get
			{
				// The copy is made once and cached; the methods below that expose the inner
				// content clear this cache, since callers may change it.
				var val = data;

				if (val == null)
				{
					data = content.ToArray();
				}

				return data;
			}
		}
		/// <summary>
		/// Returns an array of bytes that contains the message and all of its encapsulated
		/// data. Every time this method is called new array of bytes is created.
		/// </summary>
		/// <returns>Array of bytes that contains the message and all of its encapsulated data.</returns>
		public byte[] ToArray()
		{
			return content.ToArray();
		}
		/// <summary>
		/// Writes the contents of the current instance to the specifed stream.
		/// If an exception occurs the contents of the target stream may be damaged - parts
		/// of the content may already have been written to the stream.
		/// </summary>
		/// <param name="stream">A target stream where the contents of the current instance will be written.</param>
		public void WriteTo(Stream stream)
		{
			content.WriteTo(stream);
		}

		/// <summary>
		/// Returns pointer to internal memory.
		/// </summary>
		internal UnsafeLinkedBuffer<byte> UnsafeGetBuffer()
		{
			// Direct access to the buffer can modify the content, so the cached copy is dropped.
			data = null;
			return content.UnsafeGetBuffer();
		}

		/// <summary>
		/// Gets inner side of ContentData object
		/// </summary>
		internal StreamValue GetContentValue()
		{
			data = null;
			return content;
		}
		internal void GetBytes(Action<byte[], int> func)
		{
			data = null;
			content.GetBytes(func);
		}

		/// <summary>
		/// Gets <b>Stream</b> object over contents of this instance.
		/// </summary>
		/// <returns><b>Stream</b> object over contents of this instance.</returns>
		public Stream GetContent()
		{
			data = null;
			return content.ToStream();
		}
	}
}
