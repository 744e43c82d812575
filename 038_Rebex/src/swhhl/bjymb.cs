/*
 * Runs a delegate off the calling thread behind the IAsyncResult pattern, and supplies static
 * helpers for strings, hex and base32 text, array views, pooled arrays and array segments. Start
 * queues AsyncMethodResult.Run, which stores the delegate's result or exception, signals the wait
 * handle and then invokes the callback; End checks that a result belongs to the caller and blocks
 * until that signal. The base32 encoder and decoder share the alphabet, the masks and the '='
 * padding character, so they must change together. The null marker "0" written under AllowNull is
 * recognised only by FromBase32 under AllowNull.
 */
namespace swhhl {
	
	/// <summary>
	/// Holds one queued call and its outcome; the result or exception is only stored here, and
	/// callers read Result or Error after End returns.
	/// </summary>
	internal class AsyncMethodResult : System.IAsyncResult {
		
		/// <summary>
		/// Receives the owner, method id and argument array exactly as given to the constructor.
		/// </summary>
		public delegate object AsyncMethod(object obj, System.Enum id, object[] args); 
		
		private bool flag; 
		
		private bool completed; 
		
		/// <summary>
		/// Read from jxcpi.rovgy once Run begins; it stays 0 until then.
		/// </summary>
		private int threadId; 
		
		private AsyncMethodResult.AsyncMethod method; 
		
		private object owner; 
		
		private System.Enum methodId; 
		
		private object[] args; 
		
		private object data; 
		
		private System.AsyncCallback callback; 
		
		private object asyncState; 
		
		private object result; 
		
		private System.Exception error; 
		
		/// <summary>
		/// Starts unsignaled and is set once, by Run, after the result or error has been stored.
		/// </summary>
		private System.Threading.ManualResetEvent waitHandle;

		public AsyncMethodResult(bool flag, AsyncMethodResult.AsyncMethod method, object owner, System.Enum methodId, object data, System.AsyncCallback callback, object asyncState, object[] args) {
			this.flag = flag;
			this.method = method;
			this.owner = owner;
			this.data = data;
			this.methodId = methodId;
			this.args = args;
			this.callback = callback;
			this.asyncState = asyncState;
			this.waitHandle = new System.Threading.ManualResetEvent(false);
		}

		/// <summary>
		/// Hands Run to kugmg.jpokz; a false return means nothing was queued, and it surfaces as
		/// NotSupportedException instead of a handle that would never be signaled.
		/// </summary>
		public void Start() {
			if (!kugmg.jpokz(new System.Threading.WaitCallback(this.Run), null)) {
				throw new System.NotSupportedException("Unable to start asynchronous operation.");
			}
		}
		
		/// <summary>
		/// Any exception from the delegate is caught into error, so the wait handle is always set
		/// and End callers never hang.
		/// </summary>
		private void Run(object state) {
			this.threadId = swhhl.jxcpi.rovgy;
			try {
				this.result = this.method.Invoke(this.owner, this.methodId, this.args);
			} catch (System.Exception ex) {
				this.error = ex;
			}
			// Completion is published before the callback runs, so a callback may call End at once
			// without blocking.
			this.completed = true;
			this.waitHandle.Set();
			if (this.callback != null) {
				this.callback.Invoke(this);
			}
		}
		
		/// <summary>
		/// Rejects a result that is of another type, was made for another owner, or whose methodId
		/// is not in methodIds. A null methodName gives the text "EndAsync"/"BeginAsync". It then
		/// blocks until Run has finished and returns the operation itself, not its result.
		/// </summary>
		public static swhhl.AsyncMethodResult End(System.IAsyncResult asyncResult, object owner, string methodName, System.Enum[] methodIds) {
			swhhl.AsyncMethodResult operation = asyncResult as swhhl.AsyncMethodResult;
			if (operation == null || operation.owner != owner || System.Array.IndexOf<System.Enum>(methodIds, operation.methodId) < 0) {
				if (methodName == null) {
					methodName = "Async";
				}
				throw new System.ArgumentException(swhhl.StringHelper.Format("The IAsyncResult object supplied to End{0} was not returned from the corresponding Begin{0} method on this class.", methodName), "asyncResult");
			}
			if (!operation.waitHandle.WaitOne()) {
				throw new System.NotSupportedException("Unable to finish asynchronous operation.");
			}
			return operation;
		}

		private void OnCompleted(System.IAsyncResult asyncResult) {
			this.callback.Invoke(this);
		}
		
		public int ThreadId {
			get {
				return this.threadId;
			}
		}
		
		object System.IAsyncResult.AsyncState {
			get {
				return this.asyncState;
			}
		}
		
		System.Threading.WaitHandle System.IAsyncResult.AsyncWaitHandle {
			get {
				return this.waitHandle;
			}
		}
		
		/// <summary>
		/// The work always runs from the queued callback, never inline in Start, so this is always
		/// false.
		/// </summary>
		bool System.IAsyncResult.CompletedSynchronously {
			get {
				return false;
			}
		}
		
		bool System.IAsyncResult.IsCompleted {
			get {
				return this.completed;
			}
		}

		public bool Flag {
			get {
				return this.flag;
			}
		}

		public System.Enum MethodId {
			get {
				return this.methodId;
			}
		}

		public object Data {
			get {
				return this.data;
			}
		}

		public object Result {
			get {
				return this.result;
			}
		}

		public System.Exception Error {
			get {
				return this.error;
			}
		}
	}
	
	/// <summary>
	/// Culture-stable string utilities: every formatting overload here uses the invariant culture,
	/// and the null-checking wrappers throw ArgumentNullException rather than
	/// NullReferenceException.
	/// </summary>
	[nrxir]
	internal static class StringHelper {
		
		/// <summary>
		/// AllowNull lets ToBase32 encode a null array as "0" and lets FromBase32 turn "0" back
		/// into null.
		/// </summary>
		[System.Flags]
		public enum Base32Options : int {
			
			None = 0, 
			
			AllowNull = (1 << 0), 
		}
		
		/// <summary>
		/// Copies chars in mirrored positions, so "abc" becomes "cba"; the string is reversed per
		/// UTF-16 char.
		/// </summary>
		[nrxir]
		public static string Reverse(string value) {
			if (value == null) {
				throw new System.ArgumentNullException("value");
			}
			int last = value.Length - 1;
			char[] chars = new char[value.Length];
			for (int i = 0; i <= last; i++) {
				chars[last - i] = value[i];
			}
			return new string(chars);
		}

		public static int LastIndexOf(string str, char value) {
			if (str == null) {
				throw new System.ArgumentNullException("str", "String cannot be null.");
			}
			return str.LastIndexOf(value);
		}
		
		public static int LastIndexOfAny(string str, params char[] anyOf) {
			if (str == null) {
				throw new System.ArgumentNullException("str", "String cannot be null.");
			}
			return str.LastIndexOfAny(anyOf);
		}

		public static int IndexOfAny(string str, params char[] anyOf) {
			if (str == null) {
				throw new System.ArgumentNullException("str", "String cannot be null.");
			}
			return str.IndexOfAny(anyOf);
		}
		
		[nrxir]
		public static bool Contains(string str, string value) {
			if (str == null) {
				throw new System.ArgumentNullException("str", "String cannot be null.");
			}
			return str.Contains(value);
		}
		
		/// <summary>
		/// Uses IndexOf so that a comparison can be chosen; an empty value gives index 0 and so
		/// returns true.
		/// </summary>
		[nrxir]
		public static bool Contains(string str, string value, System.StringComparison comparison) {
			if (str == null) {
				throw new System.ArgumentNullException("str", "String cannot be null.");
			}
			return str.IndexOf(value, comparison) >= 0;
		}
		
		/// <summary>
		/// True for null, for an empty string and for a string made only of whitespace.
		/// </summary>
		public static bool IsNullOrWhiteSpace(string value) {
			if (value == null) {
				return true;
			}
			for (int i = 0; i < value.Length; i++) {
				if (!char.IsWhiteSpace(value[i])) {
					return false;
				}
			}
			return true;
		}

		/// <summary>
		/// With no arguments the format is returned untouched, so text such as "{x}" is not parsed
		/// and cannot throw a FormatException.
		/// </summary>
		public static string FormatIfArguments(string format, params object[] args) {
			if (args == null || args.Length == 0) {
				return format;
			}
			return string.Format(System.Globalization.CultureInfo.InvariantCulture, format, args);
		}
		
		/// <summary>
		/// The builder is created lazily, so an empty sequence gives string.Empty, and the
		/// separator goes only between items: {"a","b"} with ", " gives "a, b".
		/// </summary>
		public static string Join(string separator, System.Collections.Generic.IEnumerable<string> values) {
			if (separator == null) {
				throw new System.ArgumentNullException("separator");
			}
			if (values == null) {
				throw new System.ArgumentNullException("values");
			}
			System.Text.StringBuilder builder = null;
			foreach (string value in values) {
				if (builder == null) {
					builder = new System.Text.StringBuilder();
				} else {
					builder.Append(separator);
				}
				builder.Append(value);
			}
			if (builder == null) {
				return string.Empty;
			}
			return builder.ToString();
		}
		
		/// <summary>
		/// Each item is turned into a string by a ToString selector passed to yzjwh.hrwps; for a
		/// reference type, a null element makes that selector throw.
		/// </summary>
		public static string JoinObjects<T>(string separator, System.Collections.Generic.IEnumerable<T> values) {
			if (separator == null) {
				throw new System.ArgumentNullException("separator");
			}
			if (values == null) {
				throw new System.ArgumentNullException("values");
			}
			return swhhl.StringHelper.Join(separator, yzjwh.hrwps<T, string>(values, (T x) => x.ToString()));
		}
		
		public static string Concat(params string[] values) {
			if (values == null) {
				throw new System.ArgumentNullException("values");
			}
			return string.Concat(values);
		}

		/// <summary>
		/// Null entries are skipped rather than printed, and each value is formatted with the
		/// invariant culture.
		/// </summary>
		public static string ConcatObjects(params object[] values) {
			if (values == null) {
				throw new System.ArgumentNullException("values");
			}
			System.Text.StringBuilder builder = new System.Text.StringBuilder();
			foreach (object value in values) {
				if (value != null) {
					builder.AppendFormat(System.Globalization.CultureInfo.InvariantCulture, "{0}", value);
				}
			}
			return builder.ToString();
		}

		public static string FormatInvariant(string format, params object[] args) {
			return string.Format(System.Globalization.CultureInfo.InvariantCulture, format, args);
		}
		
		public static string Format(string format, object arg0) {
			return string.Format(System.Globalization.CultureInfo.InvariantCulture, format, arg0);
		}
		
		public static string Format(string format, object arg0, object arg1) {
			return string.Format(System.Globalization.CultureInfo.InvariantCulture, format, arg0, arg1);
		}
		
		public static string Format(string format, object arg0, object arg1, object arg2) {
			return string.Format(System.Globalization.CultureInfo.InvariantCulture, format, arg0, arg1, arg2);
		}
		
		public static string Replace(string str, string oldValue, string newValue) {
			if (str == null) {
				throw new System.ArgumentNullException("str", "String cannot be null.");
			}
			return str.Replace(oldValue, newValue);
		}

		public static char ToLowerInvariant(char c) {
			return char.ToLower(c, System.Globalization.CultureInfo.InvariantCulture);
		}
		
		public static char ToUpperInvariant(char c) {
			return char.ToUpper(c, System.Globalization.CultureInfo.InvariantCulture);
		}
		
		/// <summary>
		/// Two digits make one byte, high nibble first: "1aF0" gives {0x1A, 0xF0}. An odd length
		/// throws before any parsing, and empty input gives an empty array.
		/// </summary>
		public static byte[] FromHex(string data) {
			if (data == null) {
				throw new System.ArgumentNullException("data", "String cannot be null.");
			}
			if (data.Length == 0) {
				return new byte[0];
			}
			if (data.Length % 2 == 1) {
				throw new System.ArgumentException("String has invalid length.", "data");
			}
			byte[] bytes = new byte[data.Length / 2];
			int index = 0;
			int position = 0;
			while (index < bytes.Length) {
				bytes[index] = (byte)((swhhl.StringHelper.HexDigitValue(data, position) << 4) | swhhl.StringHelper.HexDigitValue(data, position + 1));
				index++;
				position += 2;
			}
			return bytes;
		}
		
		/// <summary>
		/// Accepts digits and both letter cases; any other char throws FormatException, and the
		/// message carries its position.
		/// </summary>
		private static int HexDigitValue(string data, int position) {
			char c = data[position];
			if (c >= '0' && c <= '9') {
				return c - '0';
			}
			if (c >= 'a' && c <= 'f') {
				return (c - 'a') + 10;
			}
			if (c >= 'A' && c <= 'F') {
				return (c - 'A') + 10;
			}
			throw new System.FormatException(swhhl.StringHelper.Format("Character at position {0} is not a valid hexadecimal digit.", position));
		}

		public static string ToHex(byte[] data) {
			System.Text.StringBuilder builder = new System.Text.StringBuilder();
			swhhl.yuuya.oqnuc(builder, data);
			return builder.ToString();
		}

		public static bool TryParseInt32(string value, out int result) {
			return int.TryParse(value, out result);
		}

		public static bool TryParseInt64(string value, out long result) {
			return long.TryParse(value, out result);
		}

		public static bool TryParseDateTime(string value, out System.DateTime result) {
			return System.DateTime.TryParse(value, out result);
		}

		/// <summary>
		/// Null or empty input fails without calling Enum.Parse; any parse exception is swallowed,
		/// and result is set to default. Enum.Parse also accepts numeric strings.
		/// </summary>
		public static bool TryParseEnum<TEnum>(string value, bool ignoreCase, out TEnum result) where TEnum : struct {
			try {
				if (!string.IsNullOrEmpty(value)) {
					result = (TEnum)System.Enum.Parse(typeof(TEnum), value, ignoreCase);
					return true;
				}
			} catch {
			}
			result = default(TEnum);
			return false;
		}
		
		/// <summary>
		/// zone must not be null; it is upper-cased first, so "edt" returns -4 hours. A name not in
		/// this table throws esdhn.
		/// </summary>
		public static System.TimeSpan GetTimeZoneOffset(string zone) {
			switch (zone.ToUpperInvariant()) {
			case "Z":
			case "UT":
			case "UTC":
			case "GMT":
				return System.TimeSpan.Zero;
			case "AST":
				return new System.TimeSpan(-4, 0, 0);
			case "ADT":
				return new System.TimeSpan(-3, 0, 0);
			case "EST":
				return new System.TimeSpan(-5, 0, 0);
			case "EDT":
				return new System.TimeSpan(-4, 0, 0);
			case "CST":
				return new System.TimeSpan(-6, 0, 0);
			case "CDT":
				return new System.TimeSpan(-5, 0, 0);
			case "MST":
				return new System.TimeSpan(-7, 0, 0);
			case "MDT":
				return new System.TimeSpan(-6, 0, 0);
			case "PST":
				return new System.TimeSpan(-8, 0, 0);
			case "PDT":
				return new System.TimeSpan(-7, 0, 0);
			default:
				throw new esdhn(swhhl.StringHelper.Format("Unknown time zone ({0}).", zone));
			}
		}

		/// <summary>
		/// Allows at most two hex digits, with an optional "0x"/"0X" prefix, so "0xFF" and "a" pass
		/// while "0x" and "100" fail. The length limits keep the value within a byte before
		/// Convert.ToByte runs, and that call accepts the prefix in base 16.
		/// </summary>
		public static bool TryParseHexByte(string value, out byte result) {
			result = 0;
			if (value == null || value.Length == 0 || value.Length > 4) {
				return false;
			}
			bool hasPrefix = false;
			for (int i = 0; i < value.Length; i++) {
				char c = value[i];
				if (c < '0' || c > '9') {
					if (c < 'a' || c > 'f') {
						if (c < 'A' || c > 'F') {
							// An 'x' counts only as the second char after a leading '0'; anywhere
							// else it rejects the input.
							if (i == 1 && (c == 'x' || c == 'X') && value[0] == '0') {
								hasPrefix = true;
							} else {
								return false;
							}
						}
					}
				}
			}
			if (hasPrefix) {
				if (value.Length == 2) {
					return false;
				}
			} else {
				if (value.Length > 2) {
					return false;
				}
			}
			result = System.Convert.ToByte(value, 16);
			return true;
		}

		/// <summary>
		/// Same rules as TryParseHexByte, with up to eight digits. Convert.ToInt32 reads
		/// eight-digit values as two's complement, so "FFFFFFFF" yields -1.
		/// </summary>
		public static bool TryParseHexInt32(string value, out int result) {
			result = 0;
			if (value == null || value.Length == 0 || value.Length > 10) {
				return false;
			}
			bool hasPrefix = false;
			for (int i = 0; i < value.Length; i++) {
				char c = value[i];
				if (c < '0' || c > '9') {
					if (c < 'a' || c > 'f') {
						if (c < 'A' || c > 'F') {
							if (i == 1 && (c == 'x' || c == 'X') && value[0] == '0') {
								hasPrefix = true;
							} else {
								return false;
							}
						}
					}
				}
			}
			if (hasPrefix) {
				if (value.Length == 2) {
					return false;
				}
			} else {
				if (value.Length > 8) {
					return false;
				}
			}
			try {
				result = System.Convert.ToInt32(value, 16);
				return true;
			} catch {
				return false;
			}
		}
		
		/// <summary>
		/// Indexes 0–31 are the symbols that encoding can produce; '=' at index 32 cannot be chosen
		/// by a 5-bit index, since that stops at 31.
		/// </summary>
		private static readonly char[] Base32Alphabet = new char[] { 'A', 'B', 'C', 'D', 'E', 'F', 'G', 'H', 'I', 'J', 'K', 'L', 'M', 'N', 'O', 'P', 'Q', 'R', 'S', 'T', 'U', 'V', 'W', 'X', 'Y', 'Z', '2', '3', '4', '5', '6', '7', '=', };
		
		/// <summary>
		/// Each mask selects one 5-bit group of the 40-bit block value, from bits 35–39 down to
		/// bits 0–4, and matches the shift used with it.
		/// </summary>
		private static readonly long[] Base32Masks = new long[] { 1065151889408L, 33285996544L, 1040187392L, 32505856L, 1015808L, 31744L, 992L, 31L, };

		public static string ToBase32(byte[] data) {
			return swhhl.StringHelper.ToBase32(data, swhhl.StringHelper.Base32Options.None);
		}

		/// <summary>
		/// Reads the input in 5-byte blocks, one 8-char group per block; empty input gives an empty
		/// string.
		/// </summary>
		public static string ToBase32(byte[] data, swhhl.StringHelper.Base32Options options) {
			if (data == null) {
				if ((options & swhhl.StringHelper.Base32Options.AllowNull) == 0) {
					throw new System.ArgumentNullException("data");
				}
				// No alphabet symbol is '0', so this marker cannot clash with any real encoding.
				return "0";
			}
			System.Text.StringBuilder builder = new System.Text.StringBuilder();
			System.IO.MemoryStream stream = new System.IO.MemoryStream(data);
			while (true) {
				byte[] block = new byte[5];
				int read = stream.Read(block, 0, block.Length);
				if (read == 0) {
					break;
				}
				// MemoryStream returns a short read only at the end of the data, so only the last
				// block can be partial.
				if (read != block.Length) {
					swhhl.StringHelper.EncodeBase32FinalBlock(block, read, builder);
					break;
				}
				swhhl.StringHelper.EncodeBase32Block(block, builder);
			}
			return builder.ToString();
		}
		
		/// <summary>
		/// Packs the five bytes big-endian into 40 bits, then emits eight 5-bit symbols from the
		/// top. For example, bytes {0,0,0,0,1} give value 1 and the output "AAAAAAAB".
		/// </summary>
		private static void EncodeBase32Block(byte[] block, System.Text.StringBuilder output) {
			long value = block[0];
			int shift;
			for (int i = 1; i < 5; i++) {
				value <<= 8;
				value += block[i];
			}
			shift = 35;
			for (int i = 0; i < 8; i++) {
				int index = (int)((value & swhhl.StringHelper.Base32Masks[i]) >> shift);
				output.Append(swhhl.StringHelper.Base32Alphabet[index]);
				shift -= 5;
			}
		}

		/// <summary>
		/// Missing bytes are left as zero, so the real bits stay at the top of the 40-bit value.
		/// Symbols are emitted until at least length*8 bits are covered, and the rest of the eight
		/// chars become '='.
		/// </summary>
		private static void EncodeBase32FinalBlock(byte[] block, int length, System.Text.StringBuilder output) {
			long value = 0;
			int bitCount;
			int written;
			int shift;
			for (int i = 0; i < 5; i++) {
				if (i > 0) {
					value <<= 8;
				}
				if (i < length) {
					value += block[i];
				}
			}
			// For example, 1 byte gives 8 bits and 2 symbols plus 6 '='; 2 bytes give 4 plus 4; 3
			// bytes give 5 plus 3; 4 bytes give 7 plus 1.
			bitCount = length << 3;
			written = 0;
			shift = 35;
			for (int i = 0; i < 8; i++) {
				if (written < bitCount) {
					int index = (int)((value & swhhl.StringHelper.Base32Masks[i]) >> shift);
					output.Append(swhhl.StringHelper.Base32Alphabet[index]);
					written += 5;
					shift -= 5;
				} else {
					output.Append(swhhl.StringHelper.PaddingChar);
				}
			}
		}

		public static byte[] FromBase32(string data) {
			return swhhl.StringHelper.FromBase32(data, swhhl.StringHelper.Base32Options.None);
		}

		/// <summary>
		/// Null input under AllowNull and empty input both return obfxn.ryfzi; otherwise the length
		/// must be a multiple of eight.
		/// </summary>
		public static byte[] FromBase32(string data, swhhl.StringHelper.Base32Options options) {
			if (data == null) {
				if ((options & swhhl.StringHelper.Base32Options.AllowNull) == 0) {
					throw new System.ArgumentNullException("data");
				}
				return swhhl.obfxn.ryfzi;
			}
			if (data.Length == 0) {
				return swhhl.obfxn.ryfzi;
			}
			// A single char is accepted only under AllowNull and only when it is '0', the marker
			// made by ToBase32; any other single char fails the length check below.
			if (data.Length == 1) {
				if ((options & swhhl.StringHelper.Base32Options.AllowNull) == 0) {
					throw new System.FormatException("Data are not base32 encoded.");
				}
				if (data[0] == '0') {
					return null;
				}
			}
			if ((data.Length & 7) > 0) {
				throw new System.FormatException("Data are not base32 encoded.");
			}
			// Each 8-char group is decoded in order and appended to this pooled buffer, and sdayb
			// produces the returned array.
			swhhl.aiijx<byte, swhhl.PooledArrayAllocator<byte>> buffer = swhhl.eszpg.jzwzk<byte>(8);
			swhhl.urpyx<char> chars = new swhhl.urpyx<char>(data.ToCharArray());
			for (int offset = 0; offset < data.Length; offset += 8) {
				swhhl.StringHelper.DecodeBase32Block(chars.qqqbi(offset, 8), ref buffer);
			}
			return buffer.sdayb();
		}
		
		/// <summary>
		/// The result of zpuwa for '=' chooses how many bytes the group yields. The accepted values
		/// 2, 4, 5 and 7 are where the encoder's padding begins for 1–4 trailing bytes, and -1
		/// means a full 5-byte group.
		/// </summary>
		private static void DecodeBase32Block(swhhl.urpyx<char> block, ref swhhl.aiijx<byte, swhhl.PooledArrayAllocator<byte>> output) {
			long value = 0;
			int padding;
			int byteCount;
			int shift;
			padding = block.zpuwa(swhhl.StringHelper.PaddingChar);
			switch (padding) {
			case -1:
				byteCount = 5;
				break;
			case 2:
				byteCount = 1;
				break;
			case 4:
				byteCount = 2;
				break;
			case 5:
				byteCount = 3;
				break;
			case 7:
				byteCount = 4;
				break;
			default:
				throw new System.FormatException("Padding does not match base32 encoding.");
			}
			for (int i = 0; i < block.blcmy; i++) {
				if (i > 0) {
					value <<= 5;
				}
				if (block[i] >= 'A' && block[i] <= 'Z') {
					// Letters map to 0..25 by subtracting 'A'.
					value += block[i] - swhhl.StringHelper.LetterBase;
				} else if (block[i] >= '2' && block[i] <= '7') {
					// Digits '2'..'7' sit at 26..31 in the alphabet, so subtracting 24 from the
					// char maps '2' (50) to 26. Padding chars add 0.
					value += block[i] - swhhl.StringHelper.DigitBase;
				} else if (block[i] != swhhl.StringHelper.PaddingChar) {
					// Any char outside the alphabet, lowercase letters included, rejects the whole
					// input.
					throw new System.FormatException("Data are not base32 encoded.");
				}
			}
			// The eight symbols hold 40 bits, so shifting right by 32 gives the first byte, and
			// each later byte comes from 8 bits lower.
			shift = 32;
			for (int i = 0; i < byteCount; i++) {
				output.mwiyb((byte)((value >> shift) & 255));
				shift -= 8;
			}
		}
		
		private static int LetterBase = 'A'; 
		
		private static int DigitBase = 24;
		
		private static char PaddingChar = '='; 
	
		public static bool IsAsciiLetter(char c) {
			return (c >= 'a' && c <= 'z') || (c >= 'A' && c <= 'Z');
		}
		
		public static bool IsAsciiDigit(char c) {
			return c >= '0' && c <= '9';
		}
		
		public static bool IsAsciiLetterOrDigit(char c) {
			return swhhl.StringHelper.IsAsciiLetter(c) || swhhl.StringHelper.IsAsciiDigit(c);
		}

		/// <summary>
		/// Empty text returns false here because the range overload rejects a start of 0 on an
		/// empty string.
		/// </summary>
		public static bool IsDigits(string text) {
			if (text == null) {
				throw new System.ArgumentNullException("text");
			}
			if (text.Length == 0) {
				return false;
			}
			return swhhl.StringHelper.IsDigits(text, 0, text.Length);
		}
		
		/// <summary>
		/// start must index a real char even when count is 0, and start+count must not pass the
		/// end; a count of 0 returns true.
		/// </summary>
		public static bool IsDigits(string text, int start, int count) {
			if (text == null) {
				throw new System.ArgumentNullException("text");
			}
			if (start < 0 || start >= text.Length) {
				throw new System.ArgumentException("start");
			}
			if (count < 0 || start + count > text.Length) {
				throw new System.ArgumentException("count");
			}
			for (int i = 0; i < count; i++) {
				if (!swhhl.StringHelper.IsAsciiDigit(text[start++])) {
					return false;
				}
			}
			return true;
		}
		
		/// <summary>
		/// Only ASCII letters and digits pass; an empty string returns true.
		/// </summary>
		public static bool IsAlphanumeric(string text) {
			if (text == null) {
				throw new System.ArgumentNullException("text");
			}
			for (int i = 0; i < text.Length; i++) {
				if (!swhhl.StringHelper.IsAsciiLetterOrDigit(text[i])) {
					return false;
				}
			}
			return true;
		}
		
		/// <summary>
		/// A null or empty allowed list falls back to the strict check, so extra chars are accepted
		/// only when listed.
		/// </summary>
		public static bool IsAlphanumericOrAny(string text, params char[] allowed) {
			if (text == null) {
				throw new System.ArgumentNullException("text");
			}
			if (allowed == null || allowed.Length == 0) {
				return swhhl.StringHelper.IsAlphanumeric(text);
			}
			for (int i = 0; i < text.Length; i++) {
				if (!swhhl.StringHelper.IsAsciiLetterOrDigit(text[i]) && System.Array.IndexOf<char>(allowed, text[i]) < 0) {
					return false;
				}
			}
			return true;
		}
		
		[nrxir]
		public static bool EqualsOrdinal(string a, string b) {
			return string.Equals(a, b, System.StringComparison.Ordinal);
		}
		
		[nrxir]
		public static bool EqualsOrdinalIgnoreCase(string a, string b) {
			return string.Equals(a, b, System.StringComparison.OrdinalIgnoreCase);
		}

		/// <summary>
		/// Control chars are C0 (below space) and 127–159. The first scan finds the earliest one
		/// and returns the same instance when there is none, so the builder is used only when
		/// needed. With '?' as replacement, "a\r\nb" gives "a?b", or "a??b" when collapseCrLf is
		/// false.
		/// </summary>
		public static string ReplaceControlChars(string text, char replacement, bool keepTabs = true, bool collapseCrLf = true) {
			if (text == null) {
				throw new System.ArgumentNullException("text");
			}
			int first = -1;
			System.Text.StringBuilder builder;
			for (int i = 0; i < text.Length; i++) {
				char c = text[i];
				if (c < ' ' || (c >= 127 && c < 160)) {
					first = i;
					break;
				}
			}
			if (first < 0) {
				return text;
			}
			builder = new System.Text.StringBuilder(text.Length);
			builder.Append(text, 0, first);
			for (int i = first; i < text.Length; i++) {
				char c = text[i];
				if (c < ' ' || (c >= 127 && c < 160)) {
					if (keepTabs && c == '\t') {
						builder.Append(c);
					} else {
						builder.Append(replacement);
						// Only a CR that is directly followed by LF is merged; a lone LF or CR
						// still gets its own replacement.
						if (collapseCrLf && c == '\r' && i + 1 < text.Length && text[i + 1] == '\n') {
							i++;
						}
					}
				} else {
					builder.Append(c);
				}
			}
			return builder.ToString();
		}
	}
	
	/// <summary>
	/// Builds urpyx views over arrays; a null array throws ArgumentNullException before any view is
	/// made.
	/// </summary>
	[nrxir]
	internal static class ArrayHelper {
		
		public static void Resize<T>(ref T[] array, int newSize) {
			System.Array.Resize(ref array, newSize);
		}
		
		[nrxir]
		public static swhhl.urpyx<T> AsSpan<T>(T[] array, int start) {
			if (array == null) {
				throw new System.ArgumentNullException("array");
			}
			return new swhhl.urpyx<T>(array, start);
		}
		
		[nrxir]
		public static swhhl.urpyx<T> AsSpan<T>(T[] array) {
			if (array == null) {
				throw new System.ArgumentNullException("array");
			}
			return new swhhl.urpyx<T>(array);
		}
		
		[nrxir]
		public static swhhl.urpyx<T> AsSpan<T>(T[] array, int start, int length) {
			if (array == null) {
				throw new System.ArgumentNullException("array");
			}
			return new swhhl.urpyx<T>(array, start, length);
		}
		
		/// <summary>
		/// The AsMemory and AsReadOnlySpan overloads forward to AsSpan and return the same view
		/// type.
		/// </summary>
		[nrxir]
		public static swhhl.urpyx<T> AsMemory<T>(T[] array) {
			return swhhl.ArrayHelper.AsSpan<T>(array);
		}
		
		[nrxir]
		public static swhhl.urpyx<T> AsMemory<T>(T[] array, int start) {
			return swhhl.ArrayHelper.AsSpan<T>(array, start);
		}
		
		[nrxir]
		public static swhhl.urpyx<T> AsMemory<T>(T[] array, int start, int length) {
			return swhhl.ArrayHelper.AsSpan(array, start, length);
		}
		
		[nrxir]
		public static swhhl.urpyx<T> AsReadOnlySpan<T>(T[] array) {
			return swhhl.ArrayHelper.AsSpan<T>(array);
		}
		
		[nrxir]
		public static swhhl.urpyx<T> AsReadOnlySpan<T>(T[] array, int start) {
			return swhhl.ArrayHelper.AsSpan<T>(array, start);
		}
		
		[nrxir]
		public static swhhl.urpyx<T> AsReadOnlySpan<T>(T[] array, int start, int length) {
			return swhhl.ArrayHelper.AsSpan(array, start, length);
		}

		[nrxir]
		public static int IndexOfAny<T>(T[] array, params T[] values) {
			if (array == null) {
				throw new System.ArgumentNullException("array");
			}
			return swhhl.ArrayHelper.IndexOfAnyInRange(array, 0, array.Length, values);
		}

		[nrxir]
		public static int IndexOfAnyInRange<T>(T[] array, int startIndex, int count, params T[] values) {
			if (array == null) {
				throw new System.ArgumentNullException("array");
			}
			if (values == null) {
				throw new System.ArgumentNullException("values");
			}
			// Each value is searched over the whole range, and the earliest match in the array
			// is returned.
			if (values.Length == 0) {
				throw new System.ArgumentException("At least one argument is required.", "values");
			}
			// For example, array {5,3,7} with values {7,3} finds 7 at 2 and then 3 at 1, and
			// returns 1; it returns -1 when no value occurs in the range.
			int result = -1;
			foreach (T value in values) {
				int index = System.Array.IndexOf<T>(array, value, startIndex, count);
				if (index >= 0 && (result < 0 || index < result)) {
					result = index;
				}
			}
			return result;
		}
	}

	/// <summary>
	/// Gets arrays from pnotw&lt;T&gt;.ltewr.gbnjk and hands them back through yisxw with true.
	/// khwre wraps the array together with its urpyx view, and zyfyp hands back the stored eqzvm
	/// array, so each buffer should return through the method matching how it was obtained.
	/// </summary>
	internal struct PooledArrayAllocator<T> : swhhl.rrtfe<T> {
		
		public swhhl.eosad<T> khwre(int length) {
			T[] array = swhhl.pnotw<T>.ltewr.gbnjk(length);
			return new swhhl.eosad<T>((swhhl.urpyx<T>)array, array);
		}
		
		public void zyfyp(swhhl.eosad<T> buffer) {
			swhhl.pnotw<T>.ltewr.yisxw(buffer.eqzvm, true);
		}
		
		public T[] sjzrg(int length) {
			return swhhl.pnotw<T>.ltewr.gbnjk(length);
		}
		
		public void fkjhk(T[] array) {
			swhhl.pnotw<T>.ltewr.yisxw(array, true);
		}
	}
	
	/// <summary>
	/// The segment helpers share the source array rather than copying it, except ToArray; the
	/// ArraySegment constructor rejects a range outside the array.
	/// </summary>
	[nrxir]
	internal static class ArraySegmentHelper {
		
		/// <summary>
		/// A default segment has no array and throws here; otherwise exactly Count elements from
		/// Offset are copied into a new array.
		/// </summary>
		[nrxir]
		public static T[] ToArray<T>(System.ArraySegment<T> segment) {
			if (segment.Array == null) {
				throw new System.InvalidOperationException("Array is null.");
			}
			T[] array = new T[segment.Count];
			System.Array.Copy(segment.Array, segment.Offset, array, 0, array.Length);
			return array;
		}
		
		/// <summary>
		/// Take keeps the offset and sets a new count, while Skip moves the offset forward and
		/// shrinks the count by the same amount.
		/// </summary>
		[nrxir]
		public static System.ArraySegment<T> Take<T>(System.ArraySegment<T> segment, int count) {
			return new System.ArraySegment<T>(segment.Array, segment.Offset, count);
		}
		
		[nrxir]
		public static System.ArraySegment<T> Skip<T>(System.ArraySegment<T> segment, int count) {
			return new System.ArraySegment<T>(segment.Array, segment.Offset + count, segment.Count - count);
		}
		
		[nrxir]
		public static System.ArraySegment<T> Slice<T>(System.ArraySegment<T> segment, int start, int count) {
			return new System.ArraySegment<T>(segment.Array, segment.Offset + start, count);
		}
		
		/// <summary>
		/// Calls the action on consecutive slices in order; chunkSize must be positive for the loop
		/// to move on. Count 10 with chunkSize 4 gives slices at offsets 0, 4 and 8, of lengths 4,
		/// 4 and 2.
		/// </summary>
		[nrxir]
		public static void ForEachChunk<T>(System.ArraySegment<T> segment, System.Action<System.ArraySegment<T>> action, int chunkSize) {
			int offset = 0;
			int remaining = segment.Count;
			while (remaining > 0) {
				int count = System.Math.Min(remaining, chunkSize);
				action.Invoke(swhhl.ArraySegmentHelper.Slice<T>(segment, offset, count));
				offset += count;
				remaining -= count;
			}
		}
		
		/// <summary>
		/// Same slicing as ForEachChunk, but each action's result is awaited through fchnm.xbnse
		/// before the next slice, so chunks are handled one at a time and in order; state goes
		/// unchanged to every call.
		/// </summary>
		[nrxir]
		public static async smsua ForEachChunkAsync<T>(System.ArraySegment<T> segment, jfpio<System.ArraySegment<T>, object, smsua> action, object state, int chunkSize) {
			int offset = 0;
			int remaining = segment.Count;
			while (remaining > 0) {
				int count = System.Math.Min(remaining, chunkSize);
				await fchnm.xbnse(action.Invoke(swhhl.ArraySegmentHelper.Slice<T>(segment, offset, count), state), false);
				offset += count;
				remaining -= count;
			}
		}
	}
}
