/*
 * Pairs two byte views, set once by the constructor and read-only afterwards, and exposes two
 * static preset views converted from KnownBytes.
 */
namespace Rebex.Internal
{
	internal class BytePair
	{
		private ArrayView<byte> first;

		private ArrayView<byte> second;

		public ArrayView<byte> First
		{
			get { return this.first; }
			private set { this.first = value; }
		}

		public ArrayView<byte> Second
		{
			get { return this.second; }
			private set { this.second = value; }
		}

		/// <summary>
		/// Each read converts the KnownBytes value again through an explicit cast.
		/// </summary>
		public static ArrayView<byte> PresetFirst
		{
			get { return (ArrayView<byte>)KnownBytes.PresetFirst; }
		}

		public static ArrayView<byte> PresetSecond
		{
			get { return (ArrayView<byte>)KnownBytes.PresetSecond; }
		}

		public BytePair(ArrayView<byte> first, ArrayView<byte> second)
		{
			// Only the first view must be non-null; a null second view is accepted and stored as
			// is.
			if (first.IsNull)
			{
				throw new System.ArgumentNullException(EncodedStrings.Get(43688));
			}
			this.First = first;
			this.Second = second;
		}
	}
}
