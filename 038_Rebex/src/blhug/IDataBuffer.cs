namespace blhug {
	/// <summary>
	/// A buffer with a long Length that takes int-sized appends and copies up to count bytes to a
	/// vmkcz.
	/// </summary>
	internal interface IDataBuffer : utuwt {
		long Length { get; }

		int Append(byte[] buffer, int offset, int count);

		void Read(byte[] buffer, int offset, int count);

		long CopyTo(vmkcz target, long count);

		void Clear();
	}
}
