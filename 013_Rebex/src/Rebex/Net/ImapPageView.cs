using lagni;


namespace Rebex.Net {
    /// <summary>
    /// Determines range of indicies, determined by recent command sort or thread.<br/>
    /// Returns messages range from Offset to (Count+Offset), measured from the beginning or from the end of list.
    /// </summary>
	public class ImapPageView{
        /// <summary>
        /// Represents all messages.
        /// </summary>
        public static ImapPageView All {
			get {
				return all;
			}
		}

		/// <summary>
		/// Offset 0 with int.MaxValue count means no cut, which CutOrigin tests for.
		/// </summary>
		private static readonly ImapPageView all = new ImapPageView(0, int.MaxValue);
        

        /// <summary>
        /// Creates page view with given offset and count, referenced from the beginning of list.<br/>
        /// If both of parameters are positives, returns messages range from Offset to Count.
        /// </summary>
        /// <param name="offset">Start from this message</param>
        /// <param name="count">Count given number of messages</param>
		public ImapPageView(int offset, int count) : this(offset, count, ImapIndexOrigin.Beginning){}

        /// <summary>
        /// Creates page view with given offset and count.<br/>
        /// If both of parameters are positives, returns messages range from Offset to Count.
        /// </summary>
        /// <param name="offset">Start from this message</param>
        /// <param name="count">Count given number of messages</param>
        /// <param name="basePoint">specifies position in indexes set, from which the offset should be measured, Beginning is the default.</param>
        public ImapPageView(int offset, int count, ImapIndexOrigin basePoint){
			if (offset < 0)
				throw Rebex.ExceptionUtils.CreateArgumentOutOfRangeException("offset", offset,
                    "Offset is out of range of valid values.");
			if (count < 0)
                throw Rebex.ExceptionUtils.CreateArgumentOutOfRangeException("count", count,
                    "Count is out of range of valid values.");
			// Both values are already non-negative, so a negative sum can only mean int overflow,
			// e.g. offset 1 with count int.MaxValue.
			if (offset + count < 0)
                throw Rebex.ExceptionUtils.CreateArgumentOutOfRangeException("count", count,
                    "The sum of offset and count is too big.");
			// Blocks undefined enum values cast from integers, since ToRequestString treats every
			// value other than Beginning as End.
			if (basePoint != ImapIndexOrigin.Beginning &&
                 basePoint != ImapIndexOrigin.End)
                throw Rebex.ExceptionUtils.CreateArgumentOutOfRangeException("basePoint", basePoint,
                    "Argument is out of range of valid values.");

			this.Offset = offset;
			this.Count = count;
			this.BasePoint = basePoint;
		}

        internal int Offset { get; private set; }
        internal int Count { get; private set; }

        internal ImapIndexOrigin BasePoint { get; private set; }

        internal bool CutOrigin {
			get {
				// True only for the exact All values; then the page asks for nothing beyond the
				// plain list.
				return Offset == 0 && Count == int.MaxValue;
			}
		}

        /// <summary>
        /// Returns this instance formated as a request for the given page of messages
        /// </summary>
        /// <returns>string</returns>
		internal string ToRequestString() {
			if (BasePoint == ImapIndexOrigin.Beginning) {
				// The offset is zero-based but the request is one-based, e.g. offset 10 and count
				// 5 give "(PARTIAL 11:15)".
				return adgom.gzyuo("(PARTIAL {0}:{1})", Offset + 1, Offset + Count);
			}

			// Counting from the end uses negative positions, e.g. offset 0 and count 5 give
			// "(PARTIAL -1:-5)".
			return adgom.gzyuo("(PARTIAL -{0}:-{1})", Offset + 1, Offset + Count);
		}

	}
}
