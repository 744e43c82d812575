/*
 * Holds mutable options: on/off flags for enabling, reading, writing, tagged bulk reads and
 * compression, plus separate read and write algorithm choices. Each property only stores and
 * returns its field, with no validation or link between values.
 */
namespace lhsry
{
	internal class wxkin
	{
		private bool writeEnabled;
		private bool enable;
		private bool readEnabled;
		private bool taggedBulkRead;
		private vzxip readAlgorithm;
		private vzxip writeAlgorithm;
		private bool useCompression;

		public bool WriteEnabled
		{
			get { return writeEnabled; }
			set { writeEnabled = value; }
		}

		public bool Enable
		{
			get { return enable; }
			set { enable = value; }
		}

		public bool ReadEnabled
		{
			get { return readEnabled; }
			set { readEnabled = value; }
		}

		public bool TaggedBulkRead
		{
			get { return taggedBulkRead; }
			set { taggedBulkRead = value; }
		}

		public vzxip ReadAlgorithm
		{
			get { return readAlgorithm; }
			set { readAlgorithm = value; }
		}

		public vzxip WriteAlgorithm
		{
			get { return writeAlgorithm; }
			set { writeAlgorithm = value; }
		}

		/// <summary>
		/// Unlike the other options, this one is reachable only inside the assembly.
		/// </summary>
		internal bool UseCompression
		{
			get { return useCompression; }
			set { useCompression = value; }
		}

		/// <summary>
		/// By default Enable and ReadEnabled are on, while WriteEnabled, TaggedBulkRead and
		/// UseCompression stay false; reading and writing start with different vzxip values.
		/// </summary>
		internal wxkin()
		{
			Enable = true;
			ReadEnabled = true;
			ReadAlgorithm = vzxip.yzqsu;
			WriteAlgorithm = vzxip.lzrlb;
		}

	}
}
