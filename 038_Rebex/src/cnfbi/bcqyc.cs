/*
 * Single-byte System.Text.Encoding that maps each char to one byte by its numeric code and back
 * again, so every count method returns its input length. Characters or bytes whose code exceeds
 * maxChar become code 63 ('?') in both directions. The names and code page come from the
 * constructor and are reported unchanged by WebName, BodyName, HeaderName, EncodingName and
 * CodePage.
 */
namespace cnfbi;

class bcqyc : System.Text.Encoding {
	private readonly string webName;
	private readonly string encodingName;
	private readonly int codePage;
	/// <summary>
	/// Highest code passed through unchanged; anything above it is replaced.
	/// </summary>
	private readonly int maxChar;
	public const int ilhyf = 20127;
	public bcqyc (string webName, string encodingName, int codePage, int maxChar) : base() {
		this.webName = webName;
		this.encodingName = encodingName;
		this.codePage = codePage;
		this.maxChar = maxChar;
	}
	public override string WebName {
		get {
			return this.webName;
		}
	}
	public override string BodyName {
		get {
			return this.webName;
		}
	}
	public override string EncodingName {
		get {
			return this.encodingName;
		}
	}
	public override string HeaderName {
		get {
			return this.webName;
		}
	}
	public override int CodePage {
		get {
			return this.codePage;
		}
	}
	public override int GetBytes (char[] chars, int charIndex, int charCount, byte[] bytes, int byteIndex) {
		if ((chars) == (null)) {
			throw new System.ArgumentNullException(ax.ca(976));
		}
		if ((bytes) == (null)) {
			throw new System.ArgumentNullException(ax.ca(970));
		}
		if ((charIndex) < (0) || (charIndex) > (chars.Length)) {
			throw ibrvu.ryyzk(ax.ca(964), charIndex, ax.ca(1018));
		}
		if ((charCount) < (0) || ((charIndex + charCount) > (chars.Length))) {
			throw ibrvu.ryyzk(ax.ca(906), charCount, ax.ca(896));
		}
		if ((byteIndex) < (0) || (byteIndex) > (bytes.Length)) {
			throw ibrvu.ryyzk(ax.ca(857), byteIndex, ax.ca(847));
		}
		// The output needs exactly charCount bytes because the mapping is one to one; for example,
		// 5 chars written from byteIndex 10 need bytes.Length to be at least 15.
		if ((byteIndex + charCount) > (bytes.Length)) {
			throw new System.ArgumentException(ax.ca(796));
		}
		for (int i = 0; (i) < (charCount); ++i) {
			int code = ((int)(chars[charIndex + i]));
			if ((code) > (maxChar)) {
				// Code 63 is '?', which replaces any char beyond maxChar; codes that pass are then
				// narrowed to a byte.
				code = 63;
			}
			bytes[byteIndex + i] = ((byte)(code));
		}
		return charCount;
	}
	public override int GetChars (byte[] bytes, int byteIndex, int byteCount, char[] chars, int charIndex) {
		if ((bytes) == (null)) {
			throw new System.ArgumentNullException(ax.ca(970));
		}
		if ((chars) == (null)) {
			throw new System.ArgumentNullException(ax.ca(976));
		}
		if ((byteIndex) < (0) || (byteIndex) > (bytes.Length)) {
			throw ibrvu.ryyzk(ax.ca(857), byteIndex, ax.ca(1018));
		}
		if ((byteCount) < (0) || ((byteIndex + byteCount) > (bytes.Length))) {
			throw ibrvu.ryyzk(ax.ca(771), byteCount, ax.ca(896));
		}
		if ((charIndex) < (0) || (charIndex) > (chars.Length)) {
			throw ibrvu.ryyzk(ax.ca(964), charIndex, ax.ca(847));
		}
		// The same one-to-one rule applies when decoding: byteCount chars must fit starting at
		// charIndex.
		if ((charIndex + byteCount) > (chars.Length)) {
			throw new System.ArgumentException(ax.ca(796));
		}
		for (int i = 0; (i) < (byteCount); ++i) {
			int code = ((int)(bytes[byteIndex + i]));
			if ((code) > (maxChar)) {
				code = 63;
			}
			chars[charIndex + i] = ((char)(code));
		}
		return byteCount;
	}
	/// <summary>
	/// Ignores the array and index, because every char encodes to exactly one byte; no validation
	/// happens here.
	/// </summary>
	public override int GetByteCount (char[] chars, int index, int count) {
		return count;
	}
	public override int GetCharCount (byte[] bytes, int index, int count) {
		return count;
	}
	public override int GetMaxByteCount (int charCount) {
		return charCount;
	}
	public override int GetMaxCharCount (int byteCount) {
		return byteCount;
	}
	/// <summary>
	/// True because each char maps to exactly one byte.
	/// </summary>
	public override bool IsSingleByte {
		get {
			return true;
		}
	}
}
