using System;
using System.Text;
using System.Collections;
using Rebex.Net.Internal;
using ImapMessageSetType = Imap.Internal.MessageSetType;
using ImapMessageRange = lagni.ImapSequenceRange;

namespace Rebex.Net
{
	/// <summary>
	/// Represents a set of messages.
	/// </summary>
	public class ImapMessageSet
	{
		private readonly ArrayList _list = new ArrayList();
		private ImapMessageSetType _type; // unknown or not set
		private uint _validity;

		internal bool IsLast // checks if message set contains last message
		{
			get
			{
				if (_list.Count == 0)
					return false;

				ImapMessageRange lastRange = (ImapMessageRange)_list[_list.Count - 1];
				return lastRange.IsLast;
			}
		}

		/// <summary>
		/// Returns a <see cref="string"/> that represents the current <c>ImapMessageSet</c>.
		/// </summary>
		/// <returns>
		/// A <see cref="string"/> that represents the current <c>ImapMessageSet</c>.
		/// </returns>
		public override string ToString()
		{
			return BuildString(_validity).ToString();
		}

		internal StringBuilder BuildString(uint validity)
		{
			// A set that was never filled writes as an empty string before any validity or
			// emptiness check.
			if (_type == ImapMessageSetType.Empty) {
				// special case - message set containing nothing
				return new StringBuilder();
			}

			// A validity of zero means sequence numbers or no folder binding, so the folder check
			// is skipped. A UID set is written only for the folder whose validity it was built
			// from.
			if ((_validity > 0) && (validity != _validity))
				throw new ArgumentException("Specified message set contains messages that do not belong to the current folder.");

			// build the string representation of the message set
			if (_list.Count == 0)
				throw new ImapException("Message set is empty.", ImapExceptionStatus.OperationFailure);

			StringBuilder sb = new StringBuilder();

			for (int i = 0; i < _list.Count; i++) {
				if (i > 0) sb.Append(',');
				sb.Append(_list[i]);
			}
			return sb;
		}


		/// <summary>
		/// A set with no type yet is treated as a sequence-number set.
		/// </summary>
		internal ImapMessageSetType EffectiveType
		{
			get
			{
				if (_type == ImapMessageSetType.Empty)
					return ImapMessageSetType.SequenceNumber;
				return _type;
			}
		}


		/// <summary>
		/// Represents all messages.
		/// </summary>
		public static ImapMessageSet All
		{
			get
			{
				ImapMessageSet set = new ImapMessageSet();
				// AddRange accepts int.MaxValue as an upper bound, while Add and the lower bound
				// reject it. So this value can only appear as the end of a range.
				set.AddRange(1, int.MaxValue);
				return set;
			}
		}

		/// <summary>
		/// All builds a new set on every call, so callers may modify what they get. This field
		/// keeps one instance for internal use.
		/// </summary>
		internal static readonly ImapMessageSet InternalAll = All;


		/// <summary>
		/// Determines whether the message set is defined using unique identifiers.
		/// </summary>
		public bool IsUniqueIdSet
		{
			get
			{
				return _type == ImapMessageSetType.UniqueID;
			}
		}


		/// <summary>
		/// Adds a message sequence number to the set.
		/// </summary>
		/// <param name="sequenceNumber">Message sequence number to be added.</param>
		/// <exception cref="InvalidOperationException">The set already contains unique identifiers.</exception>
		/// <exception cref="ArgumentOutOfRangeException">Sequence number is less than one or equal to <c>Int32.MaxValue</c>.</exception>
		public void Add(int sequenceNumber)
		{
			// The first sequence number fixes the set's type and clears any validity. Later calls
			// must use the same addressing.
			if (_type == ImapMessageSetType.Empty) {
				_type = ImapMessageSetType.SequenceNumber;
				_validity = 0;
			}
			else if (_type != ImapMessageSetType.SequenceNumber) {
				throw new InvalidOperationException("Unique IDs and sequence numbers cannot be combined in a single message set.");
			}

			// The type is set before the range check, so a rejected number on an empty set still
			// leaves it typed as sequence numbers.
			if (sequenceNumber <= 0 || sequenceNumber == int.MaxValue)
				throw ExceptionUtils.CreateArgumentOutOfRangeException("sequenceNumber", sequenceNumber, "Specified sequence number is out of range. Must be greater than 0 and less than Int32.MaxValue.");

			_list.Add(new ImapMessageRange((uint)sequenceNumber, (uint)sequenceNumber));
			Optimize();
		}


		/// <summary>
		/// Adds a message unique identifier to the set.
		/// </summary>
		/// <param name="uniqueId">Unique identifier of the message to be added.</param>
		/// <exception cref="ArgumentNullException"><c>uniqueId</c> is <c>null</c>.</exception>
		/// <exception cref="ArgumentException">Specified unique identifier is invalid or does not belong to the folder of the other messages.</exception>
		/// <exception cref="InvalidOperationException">The set already contains sequence numbers.</exception>
		public void Add(string uniqueId)
		{
			if (uniqueId == null)
				throw new ArgumentNullException("uniqueId");

			uint validity, value;
			if (!TryParseUniqueId(uniqueId, out validity, out value))
				throw new ArgumentException("Specified unique ID is invalid.", "uniqueId");

			// The first unique ID fixes both the type and the folder validity. Every later ID must
			// carry the same validity.
			if (_type == ImapMessageSetType.Empty) {
				_type = ImapMessageSetType.UniqueID;
				_validity = validity;
			}
			else {
				if (_type != ImapMessageSetType.UniqueID)
					throw new InvalidOperationException("Unique IDs and sequence numbers cannot be combined in a single message set.");
				if (validity != _validity)
					throw new ArgumentException("Specified message unique ID is not valid in the current folder.", "uniqueId");
			}

			_list.Add(new ImapMessageRange(value, value));
			Optimize();
		}


		/// <summary>
		/// Adds a range of message sequence numbers to the set.
		/// </summary>
		/// <param name="from">First sequence number of the range.</param>
		/// <param name="to">Last sequence number of the range.</param>
		/// <exception cref="InvalidOperationException">The set already contains unique identifiers.</exception>
		/// <exception cref="ArgumentOutOfRangeException">A sequence number is out of range.</exception>
		/// <exception cref="ArgumentException"><c>from</c> is greater than <c>to</c>.</exception>
		public void AddRange(int from, int to)
		{
			if (_type == ImapMessageSetType.Empty) {
				_type = ImapMessageSetType.SequenceNumber;
				_validity = 0;
			}
			else if (_type != ImapMessageSetType.SequenceNumber) {
				throw new InvalidOperationException("Unique IDs and sequence numbers cannot be combined in a single message set.");
			}

			if (from <= 0 || from == int.MaxValue)
				throw ExceptionUtils.CreateArgumentOutOfRangeException("from", from, "Specified sequence number is out of range. Must be greater than 0 and less than Int32.MaxValue.");
			if (to <= 0)
				throw ExceptionUtils.CreateArgumentOutOfRangeException("to", to, "Specified sequence number is out of range. Must be greater than 0 and less than Int32.MaxValue.");
			// A single-message range such as 5..5 is allowed. Only a range with from greater than
			// to is rejected.
			if (to < from)
				throw new ArgumentException("Lower bound is greater that upper bound.", "to");

			_list.Add(new ImapMessageRange((uint)from, (uint)to));
			Optimize();
		}


		/// <summary>
		/// Adds a range of message unique identifiers to the set.
		/// </summary>
		/// <param name="first">Unique identifier of the first message of the range.</param>
		/// <param name="last">Unique identifier of the last message of the range.</param>
		/// <exception cref="ArgumentNullException"><c>first</c> or <c>last</c> is <c>null</c>.</exception>
		/// <exception cref="ArgumentException">Specified unique identifier is invalid or does not belong to the folder of the other messages.</exception>
		/// <exception cref="InvalidOperationException">The set already contains sequence numbers.</exception>
		public void AddRange(string first, string last)
		{
			if (first == null)
				throw new ArgumentNullException("first");
			if (last == null)
				throw new ArgumentNullException("last");

			uint firstValidity, firstValue;
			if (!TryParseUniqueId(first, out firstValidity, out firstValue))
				throw new ArgumentException("Specified unique ID is invalid.", "first");

			uint lastValidity, lastValue;
			if (!TryParseUniqueId(last, out lastValidity, out lastValue))
				throw new ArgumentException("Specified unique ID is invalid.", "last");

			// Both ends of a range must come from the same folder before they are compared with
			// the set's own validity.
			if (firstValidity != lastValidity)
				throw new ArgumentException("Specified message unique ID is not valid in the current folder.", "last");

			if (_type == ImapMessageSetType.Empty) {
				_type = ImapMessageSetType.UniqueID;
				_validity = firstValidity;
			}
			else {
				if (_type != ImapMessageSetType.UniqueID)
					throw new InvalidOperationException("Unique IDs and sequence numbers cannot be combined in a single message set.");
				if (firstValidity != _validity)
					throw new ArgumentException("Specified message unique ID is not valid in the current folder.", "last");
			}

			// first and last are not compared here, so ordering is left to ImapMessageRange and
			// Optimize.
			_list.Add(new ImapMessageRange(firstValue, lastValue));
			Optimize();
		}


		/// <summary>
		/// Creates a new <see cref="ImapMessageSet"/> instance.
		/// </summary>
		public ImapMessageSet()
		{
		}

		/// <summary>
		/// Creates a new <see cref="ImapMessageSet"/> instance and adds specified sequence numbers to it.
		/// </summary>
		/// <param name="sequenceNumbers">Message sequence numbers to be added.</param>
		/// <exception cref="ArgumentNullException"><c>sequenceNumbers</c> is <c>null</c>.</exception>
		/// <exception cref="ArgumentOutOfRangeException">Sequence number is less than one.</exception>
		public ImapMessageSet(params int[] sequenceNumbers)
		{
			if (sequenceNumbers == null)
				throw new ArgumentNullException("sequenceNumbers");

			// All values are checked before any are stored, so a bad element leaves the list
			// empty.
			_type = ImapMessageSetType.SequenceNumber;

			// check it out before anything gets saved
			for (int j = 0; j < sequenceNumbers.Length; j++) {
				if (sequenceNumbers[j] < 1)
					throw ExceptionUtils.CreateArgumentOutOfRangeException("sequenceNumbers[" + j + "]", sequenceNumbers[j], "Specified sequence number is out of range. Must be greater than 0 and less than Int32.MaxValue.");
			}

			for (int i = 0; i < sequenceNumbers.Length; i++) {
				uint value = (uint)sequenceNumbers[i];
				_list.Add(new ImapMessageRange(value, value));
			}

			Optimize();
		}


		/// <summary>
		/// Tries to parse the unique identifier string.
		/// </summary>
		/// <param name="uniqueId">The unique identifier string.</param>
		/// <param name="validity">The resulting "uidvalidity".</param>
		/// <param name="id">The resulting "uid".</param>
		/// <returns>
		///     <c>true</c> if the unique identifier was successfully parsed; otherwise, <c>false</c>.
		/// </returns>
		/// <exception cref="ArgumentNullException"><c>uniqueId</c> is <c>null</c>.</exception>
		/// <remarks>
		/// Unique message identifiers are encoded as opaque strings. Use this method to get the
		/// underlying "uidvalidity" and "uid" for these strings.
		/// </remarks>
		public static bool ParseUniqueId(string uniqueId, out long validity, out long id)
		{
			if (uniqueId == null)
				throw new ArgumentNullException("uniqueId");

			// The outputs are zeroed so that a false return gives 0 for both.
			validity = 0;
			id = 0;

			uint lValidity, lId;
			if (!TryParseUniqueId(uniqueId, out lValidity, out lId))
				return false;

			// Widening uint to long keeps the full 0..UInt32.MaxValue range without going
			// negative.
			validity = lValidity;
			id = lId;
			return true;
		}


		/// <summary>
		/// Builds a unique identifier string using specified 32-bit unsigned "uidvalidity" and <c>uid"</c> numbers.
		/// </summary>
		/// <param name="validity">Validity number.</param>
		/// <param name="id">Unique identifier number.</param>
		/// <returns>A string representing the unique identifier.</returns>
		/// <exception cref="ArgumentOutOfRangeException"><c>validity</c> is less than zero or greater than <c>UInt32.MaxValue</c>
		/// or <c>id</c> is less than zero or greater than <c>UInt32.MaxValue</c>.</exception>
		/// <remarks>
		/// Use this method to build valid unique identifier strings when you know valid "uidvalidity" and "uid" for your message.
		/// </remarks>
		public static string BuildUniqueId(long validity, long id)
		{
			// The bounds make the later uint casts lossless. The full 0..UInt32.MaxValue range is
			// accepted, including zero.
			if (validity < 0 || validity > uint.MaxValue)
				throw ExceptionUtils.CreateArgumentOutOfRangeException("validity", validity, "Argument is out of range of valid values.");
			if (id < 0 || id > uint.MaxValue)
				throw ExceptionUtils.CreateArgumentOutOfRangeException("id", id, "Argument is out of range of valid values.");

			return EncodeUniqueId((uint)validity, (uint)id);
		}


		/// <summary>
		/// Creates a new <see cref="ImapMessageSet"/> instance and adds specified unique identifiers to it.
		/// </summary>
		/// <param name="uniqueIds">Unique identifiers of messages to be added.</param>
		/// <exception cref="ArgumentNullException"><c>uniqueIds</c> is <c>null</c>.</exception>
		/// <exception cref="ArgumentException">Specified unique identifier is invalid or the unique identifiers
		/// do not describe messages in a single folder.</exception>
		public ImapMessageSet(params string[] uniqueIds)
		{
			if (uniqueIds == null)
				throw new ArgumentNullException("uniqueIds");

			// The first ID sets the validity, and every other ID must match it. Values are
			// collected first so that a failure adds nothing to the list.
			_type = ImapMessageSetType.UniqueID;
			uint[] values = new uint[uniqueIds.Length];

			for (int i = 0; i < uniqueIds.Length; i++) {
				uint tempValidity, tempValue;
				if (!TryParseUniqueId(uniqueIds[i], out tempValidity, out tempValue))
					throw new ArgumentException("Specified unique ID is invalid.", "uniqueIds");

				if (tempValue == 0)
					throw new ArgumentException("Specified unique ID is invalid.", "uniqueIds");

				if (i == 0) _validity = tempValidity;
				else if (tempValidity != _validity) {
					throw new ArgumentException("Specified unique IDs do not describe messages in a single folder.", "uniqueIds");
				}

				values[i] = tempValue;
			}

			for (int i = 0; i < values.Length; i++) {
				_list.Add(new ImapMessageRange(values[i], values[i]));
			}

			Optimize();
		}


		/// <summary>
		/// Callers must pass a non-null string, because Length is read first. Any failure returns
		/// false with both outputs zero; FormatException is the only exception caught.
		/// </summary>
		internal static bool TryParseUniqueId(string uid, out uint validity, out uint id)
		{
			validity = 0;
			id = 0;

			// empty string
			if (uid.Length == 0)
				return false;

			// longer than 12 chars
			if (uid.Length > 12)
				return false;

			try {
				// The encoder trims leading 'A' characters, so the text is padded back to the full
				// 12 characters. Nine bytes make 72 bits, which is exactly 12 base64 characters
				// with no '=' padding.
				uid = uid.PadLeft(12, 'A');

				// try to decode
				byte[] bytes = Convert.FromBase64String(uid);
				// Only the 9-byte layout is accepted: one zero byte, four validity bytes, then
				// four id bytes.
				if (bytes.Length != 9)
					return false;

				// leading 0
				if (bytes[0] != 0)
					return false;

				// The id is big-endian in bytes 5..8. For example, bytes 00 00 00 12 34 gives
				// 0x1234 = 4660.
				id = (uint)((bytes[5] << 24) + (bytes[6] << 16) + (bytes[7] << 8) + (bytes[8] << 0));
				// An id of zero is rejected, so any string that parses always yields an id of at
				// least 1.
				if (id == 0)
					return false;

				// The validity is big-endian in bytes 1..4 and may be zero.
				validity = (uint)((bytes[1] << 24) + (bytes[2] << 16) + (bytes[3] << 8) + (bytes[4] << 0));
				return true;
			}
			catch (FormatException) {
				return false;
			}
		}


		internal static string EncodeUniqueId(uint validity, uint id)
		{
			int i = 0;
			byte[] arr = new byte[9];

			// This zero byte must stay first. TryParseUniqueId rejects strings whose decoded first
			// byte is not zero.
			arr[i++] = 0;
			arr[i++] = (byte)((validity >> 24) & 0xff);
			arr[i++] = (byte)((validity >> 16) & 0xff);
			arr[i++] = (byte)((validity >> 8) & 0xff);
			arr[i++] = (byte)(validity & 0xff);
			arr[i++] = (byte)((id >> 24) & 0xff);
			arr[i++] = (byte)((id >> 16) & 0xff);
			arr[i++] = (byte)((id >> 8) & 0xff);
			arr[i++] = (byte)(id & 0xff);

			// The first byte is always zero, so the first base64 character is always 'A'. That
			// character is trimmed off, and TryParseUniqueId pads it back with PadLeft.
			return Convert.ToBase64String(arr, 0, arr.Length).TrimStart('A');
		}


		/// <summary>
		/// This constructor sets the type and validity without any checks. The factory methods
		/// below rely on it.
		/// </summary>
		internal ImapMessageSet(ImapMessageSetType type, uint validity)
		{
			_type = type;
			_validity = validity;
		}


		/// <summary>
		/// AddValue neither validates nor calls Optimize. Callers adding several values must call
		/// Optimize to keep the list sorted and merged.
		/// </summary>
		internal void AddValue(uint value)
		{
			_list.Add(new ImapMessageRange(value, value));
		}

		/// <summary>
		/// Whether a sequence number falls in one of the set's ranges (Imap's FETCH filter).
		/// </summary>
		internal bool Contains(int sequenceNumber)
		{
			for (int i = 0; i < _list.Count; i++)
				if (((ImapMessageRange)_list[i]).Contains((uint)sequenceNumber))
					return true;
			return false;
		}

		/// <summary>
		/// Whether a unique ID of this set's folder falls in one of its ranges.
		/// </summary>
		internal bool Contains(string uniqueId)
		{
			uint validity, id;
			if (!TryParseUniqueId(uniqueId, out validity, out id) || (_validity > 0 && validity != _validity))
				return false;
			for (int i = 0; i < _list.Count; i++)
				if (((ImapMessageRange)_list[i]).Contains(id))
					return true;
			return false;
		}

		internal int Count
		{
			get
			{
				return _list.Count;
			}
		}


		/// <summary>
		/// Sorts the ranges, then merges neighbours in place. After a merge, i steps back so the
		/// merged range is compared with the new next range, which lets chains like 1,2,3 collapse
		/// into one range. Merge returning null means the two ranges stay separate.
		/// </summary>
		internal void Optimize()
		{
			// Sort
			_list.Sort();

			// Merge overlapping ranges
			for (int i = 0; i < _list.Count - 1; i++) {
				ImapMessageRange first = (ImapMessageRange)_list[i];
				ImapMessageRange second = (ImapMessageRange)_list[i + 1];

				first = first.Merge(second);
				if (first != null) {
					// they were merged
					_list.RemoveAt(i);
					// RemoveAt shifts the second range down to index i, so it is overwritten by
					// the merged range.
					_list[i] = first;
					// look at this position once again
					i--;
				}
			}
		}

		/// <summary>
		/// Validates a unique ID string without changing any set.
		/// </summary>
		internal static void CheckNumber(string value)
		{
			if (value == null)
				throw new ArgumentNullException("uniqueId");
			uint validity, id;
			if (!TryParseUniqueId(value, out validity, out id))
				throw new ArgumentException("Specified unique ID is invalid.", "uniqueId");
		}

		/// <summary>
		/// Applies the same sequence-number bounds as Add: 1 to Int32.MaxValue - 1.
		/// </summary>
		internal static void CheckNumber(int value)
		{
			if (value <= 0 || value == int.MaxValue)
				throw ExceptionUtils.CreateArgumentOutOfRangeException("sequenceNumber", value, "Specified sequence number is out of range. Must be greater than 0 and less than Int32.MaxValue.");
		}


		/// <summary>
		/// Builds a one-message UID set bound to the ID's own validity. A single value needs no
		/// Optimize.
		/// </summary>
		internal static ImapMessageSet Create(string uid)
		{
			if (uid == null)
				throw new ArgumentNullException("uniqueId");

			uint validity, value;
			if (!TryParseUniqueId(uid, out validity, out value))
				throw new ArgumentException("Specified unique ID is invalid.", "uniqueId");

			ImapMessageSet result = new ImapMessageSet(ImapMessageSetType.UniqueID, validity);
			result.AddValue(value);
			return result;
		}


		internal static ImapMessageSet Create(int value)
		{
			if (value <= 0 || value == int.MaxValue)
				throw ExceptionUtils.CreateArgumentOutOfRangeException("sequenceNumber", value, "Specified sequence number is out of range. Must be greater than 0 and less than Int32.MaxValue.");

			ImapMessageSet m = new ImapMessageSet(ImapMessageSetType.SequenceNumber, 0);
			m.AddValue((uint)value);
			return m;
		}
	}

}
