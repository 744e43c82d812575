using System;
using System.Globalization;
using System.IO;
using System.Text;
using System.Collections.Generic;
using System.Linq;

namespace idwzl
{
    /// <summary>
    /// String helpers.
    /// </summary>
    /// <exclude/>
    internal static class buqhy
    {
        #region string helpers

        /// <summary>
        /// Reverses a string.
        /// </summary>
        /// <param name="value">The string to reverse.</param>
        /// <returns>Reversed string.</returns>
        public static string rpyzk(this string value)
        {
            // Throws rather than returning null, so callers always get a string back; an empty
            // input yields an empty string.
            if (value == null)
                throw new System.ArgumentNullException("value");

            int i;
            int last = value.Length - 1;
            char[] chars = new char[value.Length];

            // Each char goes to its mirrored slot, so "abc" gives "cba"; surrogate pairs and
            // combining marks are reversed char by char and come out split.
            for (i = 0; i <= last; i++)
                chars[last - i] = value[i];

            return new string(chars);
        }

        /// <summary>
        /// Finds the index of the last occurence of the character
        /// in the string. If not found, -1 is returned.
        /// </summary>
        /// <summary xml:lang="cs">
        /// Najde index posledního výskytu daného znaku v daném
        /// řetězci. Pokud tam není, vrací -1.
        /// </summary>
        public static int cyyiv(string str, char ch)
        {
            if (str == null)
                throw new System.ArgumentNullException("str", "String cannot be null.");

            return str.LastIndexOf(ch);
        }

        /// <summary>
        /// Finds the index of the last occurence of any character from the specified
        /// string. Returns -1 if no such character is found, or if source string
        /// is empty.
        /// </summary>
        /// <param name="str">The string to search.</param>
        /// <param name="anyOf">Array of characters being searched for.</param>
        /// <returns>Returns -1 if no such character is found, or if source string
        /// is empty.</returns>
        /// <remarks>
        /// <para xml:lang="cs">
        /// Nalezne index posledního výskytu kteréhokoliv znaku z nabízených
        /// v daném řetězci. Pokud není ani jeden nalezen, vrací -1. To samé 
        /// řídí v případě, že je prohledávaný řetězec prázdný.
        /// </para>
        /// <para>
        /// This is an empty-string-safe implementation of <see cref="string.LastIndexOfAny(char[])"/>
        /// and will not throw if <paramref name="str" /> is an empty string.
        /// </para>
        /// </remarks>
        /// <exception cref="ArgumentNullException">
        /// <para><paramref name="str"/> is <c>null</c>.</para>
        /// <para>- or -</para>
        /// <para><paramref name="anyOf"/> is <c>null</c>.</para>
        /// </exception>
        public static int qluaq(string str, params char[] anyOf)
        {
            if (str == null)
                throw new System.ArgumentNullException("str", "String cannot be null.");

            if (anyOf == null)
                throw new System.ArgumentNullException("anyOf", "Value cannot be null.");

            // Returns -1 straight away for an empty source, before anyOf is looked at further.
            if (str.Length == 0)
                return -1;

            return str.LastIndexOfAny(anyOf);
        }

        /// <summary>
        /// Finds the index of the first occurence of any character from the specified
        /// array.
        /// </summary>
        /// <summary xml:lang="cs">
        /// Najde index prvního výskytu kteréhokoliv znaku z nabízených
        /// v daném řetězci. Pokud není ani jeden nalezen, vrací -1.
        /// </summary>
        /// <param name="str">Řetězec, ve kterém se hledají znaky.</param>
        /// <param name="anyOf">Znaky, které se hledají v <paramref name="str"/>.</param>
        /// <returns>Nejmenší index v <paramref name="str"/>,
        /// na kterém byl nalezen jeden ze znaků <paramref name="anyOf"/>.
        /// Nebo -1, pokud <paramref name="str"/> není prázdný a neobsahuje
        /// žádný ze znaků <paramref name="anyOf"/>.</returns>
        public static int uspmc(string str, params char[] anyOf)
        {
            if (str == null)
                throw new System.ArgumentNullException("str", "String cannot be null.");

            // An empty source gives -1; a null anyOf is passed through to IndexOfAny unchecked.
            return str.IndexOfAny(anyOf);
        }

        /// <summary>
        /// Determines whether the given string contains a given substring.
        /// </summary>
        public static bool sjjmw(this string str, string value)
        {
            if (str == null)
                throw new System.ArgumentNullException("str", "String cannot be null.");

            // Uses the current culture's comparison, not an ordinal one, so the result can differ
            // between machines.
            return (str.IndexOf(value) >= 0);
        }

        /// <summary>
        /// Determines whether the given string contains a given substring
        /// using specified string comparison.
        /// </summary>
        /// <summary xml:lang="cs">
        /// Určuje zda daný řetězec obsahuje daný podřetězec za použití
        /// daného porovnání řetězců.
        /// </summary>
        public static bool gjdmf(this string str, string value, System.StringComparison comparisonType)
        {
            if (str == null)
                throw new System.ArgumentNullException("str", "String cannot be null.");

            return (str.IndexOf(value, comparisonType) >= 0);
        }

        /// <summary>
        /// Returns a value indicating whether the specified string object
        /// is <c>null</c>, empty, or consists only of white-space characters.
        /// </summary>
        /// <param name="value">The string to test.</param>
        /// <returns><c>true</c> if the <paramref name="value"/> parameter is <c>null</c>,
        /// empty, or consists only of white-space characters; otherwise, <c>false</c>.</returns>
        public static bool lpckq(string value)
        {
            // Null counts as blank here instead of throwing, unlike the other helpers in this
            // class.
            if (value == null)
                return true;

            for (int i = 0; i < value.Length; i++)
            {
                if (!char.IsWhiteSpace(value[i])) return false;
            }
            return true;
        }

        /// <summary>
        /// Converts the value of this instance to the uppercase
        /// translation as specified by the rules of the invariant culture.
        /// </summary>
        /// <returns>The result of converting the value of this instance
        /// to uppercase in the invariant culture.</returns>
        public static string lywvr(this string value)
        {
            if (value == null)
                throw new System.ArgumentNullException("value");

            return value.ToUpper(System.Globalization.CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Converts the value of this instance to the lowercase
        /// translation as specified by the rules of the invariant culture.
        /// </summary>
        /// <returns>The result of converting the value of this instance
        /// to lowercase in the invariant culture.</returns>
        public static string bnybe(this string value)
        {
            if (value == null)
                throw new System.ArgumentNullException("value");

            return value.ToLower(System.Globalization.CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Safe wrapper for <see cref="String.Format(string, object[])"/>.
        /// </summary>
        public static string slfta(string format, params object[] args)
        {
            // With no arguments the format is returned untouched, so braces in it are never parsed
            // and a message holding "{" cannot throw.
            if (args == null || args.Length == 0)
                return format;

            return string.Format(System.Globalization.CultureInfo.InvariantCulture, format, args);
        }

        /// <summary>
        /// Concatenates a sequence of strings delimited by the specified separator.
        /// </summary>
        /// <param name="separator">The separator between the individual values.</param>
        /// <param name="values">The values to be joined.</param>
        /// <returns>The string consisting of <paramref name="values"/> joined by <paramref name="separator"/>.</returns>
        public static string lzmkv(string separator, System.Collections.Generic.IEnumerable<string> values)
        {
            if (separator == null)
                throw new System.ArgumentNullException("separator");

            if (values == null)
                throw new System.ArgumentNullException("values");

            // The builder is only made on the first item, which is how the first item gets no
            // leading separator; an empty sequence returns string.Empty.
            StringBuilder builder = null;

            foreach (string item in values)
            {
                if (builder == null)
                    builder = new StringBuilder();
                else
                    builder.Append(separator);

                builder.Append(item);
            }

            return (builder != null) ? (builder.ToString()) : (string.Empty);
        }

        /// <summary>
        /// Concatenates a sequence of objects delimited by the specified separator.
        /// </summary>
        /// <param name="separator">The separator between the individual values.</param>
        /// <param name="values">The values to be joined. Values are converted to strings
        /// using the <see cref="object.ToString()"/> method.</param>
        /// <returns>The string consisting of <paramref name="values"/> joined by <paramref name="separator"/>.</returns>
        public static string lhywt<T>(string separator, System.Collections.Generic.IEnumerable<T> values)
        {
            if (separator == null)
                throw new System.ArgumentNullException("separator");

            if (values == null)
                throw new System.ArgumentNullException("values");

            // ConvertToString calls ToString on every element, so a null element of a reference
            // type throws.
            return lzmkv(separator, System.Linq.Enumerable.Select(values, ConvertToString<T>));
        }

        /// <summary>
        /// Concatenates specified strings.
        /// </summary>
        /// <param name="values">The values to be joined.</param>
        /// <returns>A string that consists of the strings in <paramref name="values"/> concatenated
        /// together.</returns> 
        public static string fjorh(params string[] values)
        {
            if (values == null)
                throw new System.ArgumentNullException("values");

            return string.Concat(values);
        }

        /// <summary>
        /// Concatenates string representations of specified values.
        /// </summary>
        /// <param name="values">The values to be converted to strings and joined.</param>
        /// <returns>A string that consists of the string representations of <paramref name="values"/> concatenated
        /// together.</returns> 
        public static string jbbnf(params object[] values)
        {
            if (values == null)
                throw new System.ArgumentNullException("values");

            StringBuilder sb = new StringBuilder();

            // Null items are skipped silently, and each other item is formatted with the invariant
            // culture.
            foreach (object item in values)
                if (item != null)
                    sb.AppendFormat(CultureInfo.InvariantCulture, "{0}", item);

            return sb.ToString();
        }

        /// <summary>
        /// Culture-invariant version of <see cref="string.Format(string, object[])"/>.
        /// NOTE: Arguments are always formatted with <see cref="CultureInfo.InvariantCulture"/>.
        /// </summary>
        public static string iywkt(string format, params object[] args)
        {
            return string.Format(CultureInfo.InvariantCulture, format, args);
        }

        /// <summary>
        /// Culture-invariant version of <see cref="string.Format(string, object)"/>.
        /// NOTE: Arguments are always formatted with <see cref="CultureInfo.InvariantCulture"/>.
        /// </summary>
        public static string hzwmp(string format, object arg0)
        {
            return string.Format(System.Globalization.CultureInfo.InvariantCulture, format, arg0);
        }

        /// <summary>
        /// Culture-invariant version of <see cref="string.Format(string, object, object)"/>.
        /// NOTE: Arguments are always formatted with <see cref="CultureInfo.InvariantCulture"/>.
        /// </summary>
        public static string nltqp(string format, object arg0, object arg1)
        {
            return string.Format(System.Globalization.CultureInfo.InvariantCulture, format, arg0, arg1);
        }

        /// <summary>
        /// Culture-invariant version of <see cref="string.Format(string, object, object, object)"/>.
        /// NOTE: Arguments are always formatted with <see cref="CultureInfo.InvariantCulture"/>.
        /// </summary>
        public static string zkafa(string format, object arg0, object arg1, object arg2)
        {
            return string.Format(System.Globalization.CultureInfo.InvariantCulture, format, arg0, arg1, arg2);
        }

        /// <summary>
        /// Replaces all occurences of string <paramref name="oldValue"/> in <paramref name="str"/>
        /// with string <paramref name="newValue"/> and returns resulting string.
        /// </summary>
        public static string kihyv(string str, string oldValue, string newValue)
        {
            if (str == null)
                throw new System.ArgumentNullException("str", "String cannot be null.");

            if (oldValue == null)
                throw new System.ArgumentNullException("oldValue", "Value cannot be null.");

            // An empty oldValue would match at every position and never move the index forward, so
            // it is rejected.
            if (oldValue.Length == 0)
                throw new System.ArgumentException("Value cannot be empty.", "oldValue");

            StringBuilder sb = new StringBuilder();
            int i;

            for (i = 0; i < str.Length; i++)
            {
                // Matches are taken left to right without overlap: replacing "aa" in "aaa" matches
                // once at index 0 and keeps the last "a".
                if (IsSubstringAt(str, i, oldValue))
                {
                    // A null or empty newValue deletes each match.
                    if (!string.IsNullOrEmpty(newValue))
                        xajho.asood(sb, newValue);

                    // Together with the loop's i++, this moves past the whole match; for a 3-char
                    // oldValue, i grows by 3.
                    i += oldValue.Length - 1;
                }
                else
                    xajho.asood(sb, (object)str[i]);
            }

            return sb.ToString();
        }

        /// <summary>
        /// Returns <c>true</c> if substring <paramref name="substring"/> is
        /// present in <paramref name="str"/> at position <paramref name="start"/>.
        /// Returns <c>false</c> otherwise.
        /// </summary>
        private static bool IsSubstringAt(string str, int start, string substring)
        {
            // Keeps the compare loop inside the string when the substring would run past its end.
            if (start + substring.Length > str.Length)
                return false;

            for (int i = 0; i < substring.Length; i++)
            {
                if (str[start + i] != substring[i])
                    return false;
            }

            return true;
        }

        /// <summary>
        /// Converts the specified character to its lowercase equivalent using the casing
        /// rules of the invariant culture.
        /// </summary>
        /// <param name="ch">The character to convert to lowercase.</param>
        /// <returns>The lowercase equivalent of the <paramref name="ch"/> parameter, or
        /// the unchanged value of <paramref name="ch"/> if it is already lowercase or
        /// not alphabetic.</returns>
        public static char vfrkk(char ch)
        {
            return char.ToLower(ch, CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Converts the specified character to its uppercase equivalent using the casing
        /// rules of the invariant culture.
        /// </summary>
        /// <param name="ch">The character to convert to uppercase.</param>
        /// <returns>The uppercase equivalent of the <paramref name="ch"/> parameter, or
        /// the unchanged value of <paramref name="ch"/> if it is already uppercase or
        /// not alphabetic.</returns>
        public static char hszmd(char ch)
        {
            return char.ToUpper(ch, CultureInfo.InvariantCulture);
        }

        #endregion string helpers

        #region Hexa conversion

        /// <summary>
        /// Transforms given string to byte array. Each two characters in the
        /// string must represent one byte in hexadecimal notation. E.g., "4A79FF"
        /// array will be transformed to three bytes 0x4A, 0x79, 0xFF.
        /// </summary>
        /// <param name="data">String to be transformed.</param>
        /// <exception cref="System.ArgumentNullException">Passed value is NULL.</exception>
        /// <exception cref="System.ArgumentException">Passed value has invalid length.</exception>
        /// <exception cref="System.FormatException">Passed value contains an invalid character.</exception>
        /// <returns>Array of bytes.</returns>
        public static byte[] lrdhr(string data)
        {
            if (data == null)
                throw new System.ArgumentNullException("data", "String cannot be null.");

            // An empty string returns an empty array before the length check.
            if (data.Length == 0)
                return new byte[0];

            // An odd length cannot split into byte pairs; "ABC" is rejected before any digit is
            // read.
            if (data.Length % 2 == 1)
                throw new System.ArgumentException("String has invalid length.", "data");

            byte[] result = new byte[data.Length / 2];
            int length = result.Length, i, j;

            // Char j is the high nibble and j+1 the low one: "4A" gives 4<<4 | 10 = 0x4A.
            for (i = 0, j = 0; i < length; i++, j += 2)
                result[i] = (byte)(HexDigitValue(data, j) << 4 | HexDigitValue(data, j + 1));

            return result;
        }

        private static int HexDigitValue(string data, int index)
        {
            char ch = data[index];
            if (ch >= '0' && ch <= '9')
                return (ch - '0');		// convert numeric digit to int
            else if (ch >= 'a' && ch <= 'f')
                return (ch - 'a' + 10);	// convert lower-case digit to int
            else if (ch >= 'A' && ch <= 'F')
                return (ch - 'A' + 10);	// convert upper-case digit to int

            // The index in the message is the char position in the string, not the byte position.
            throw new System.FormatException(buqhy.hzwmp("Character at position {0} is not a valid hexadecimal digit.", index));
        }

        /// <summary>
        /// Transforms given byte array to a string containing hexadecimal representation
        /// of these bytes.
        /// </summary>
        /// <param name="data">Array of bytes.</param>
        /// <returns>String. Each of the string's characters represents one
        /// byte in hexadecimal notation from values in <paramref name="data"/> array.</returns>
        public static string ybizf(byte[] data)
        {
            StringBuilder sb = new StringBuilder();
            xajho.hdphn(sb, data);

            return sb.ToString();
        }

        #endregion Hexa conversion

        #region Parsing

        private static bool TryParseWith<T>(System.Func<string, T> parse, bool checkDigits, string str, out T value)
        {
            value = default(T);

            if (str == null || str.Length == 0)
                return false;

            // check that string is a number
            if (checkDigits)
            {
                // A single leading sign is allowed; the rest must all be digits, so whitespace,
                // thousands separators and decimals are rejected before parse is called.
                bool hasSign = (str[0] == '-' || str[0] == '+');

                if (hasSign && str.Length == 1)
                    return false;

                for (int i = (hasSign ? 1 : 0); i < str.Length; i++)
                {
                    // char.IsDigit also accepts non-ASCII Unicode digits; those pass this check
                    // and are left to parse, whose FormatException is caught below.
                    if (!char.IsDigit(str[i]))
                        return false;
                }
            }

            // Only format and overflow errors become false; any other exception from parse still
            // propagates.
            try
            {
                value = parse(str);
                return true;
            }
            catch (System.FormatException)
            {
            }
            catch (System.OverflowException)
            {
            }

            return false;
        }

        /// <summary>
        /// Converts the string representation of a number to its 32-bit signed integer
        /// equivalent. A return value indicates whether the conversion succeeded or
        /// failed.
        /// </summary>
        /// <param name="str">String containing a number to convert.</param>
        /// <param name="value">If conversion succeeds, the converted value, a 32-bit
        /// signed integer. If fails, zero.</param>
        /// <returns><c>true</c> if <paramref name="str"/> was converted successfully;
        /// otherwise, <c>false</c>.</returns>
        public static bool fjxhz(string str, out int value)
        {
            return TryParseWith(int.Parse, true, str, out value);
        }

        /// <summary>
        /// Converts the string representation of a number to its 64-bit signed integer
        /// equivalent. A return value indicates whether the conversion succeeded or
        /// failed.
        /// </summary>
        /// <param name="str">String containing a number to convert.</param>
        /// <param name="value">If conversion succeeds, the converted value,
        /// a 64-bit signed integer. If fails, zero.</param>
        /// <returns><c>true</c> if <paramref name="str"/> was converted successfully;
        /// otherwise, <c>false</c>.</returns>
        public static bool sqcol(string str, out long value)
        {
            return TryParseWith(long.Parse, true, str, out value);
        }

        /// <summary>
        /// Converts the string representation of a date and time to its <see cref="DateTime"/> equivalent
        /// using the conventions of the current culture. A return value indicates whether the conversion
        /// succeeded or failed.
        /// </summary>
        public static bool ymyqf(string str, out System.DateTime value)
        {
            // Digits are not checked for dates, so the current culture's DateTime.Parse decides
            // what is valid.
            return TryParseWith(System.DateTime.Parse, false, str, out value);
        }

        /// <summary>
        /// Converts the string representation of the name or numeric value of one or more
        /// enumerated constants to an equivalent enumerated object. A return value indicates
        /// whether the operation succeeded.
        /// <para>
        /// Parameter specifies whether the operation is case-insensitive.</para>
        /// </summary>
        public static bool jdqrm<TEnum>(string value, bool ignoreCase, out TEnum result) where TEnum : struct
        {
            // Enum.Parse throws in case of invalid input - wrap it up and return false instead
            try
            {
                // Null or empty input returns false without calling Enum.Parse.
                if (!string.IsNullOrEmpty(value))
                {
                    // Enum.Parse also takes numeric strings, so a number that names no member
                    // still succeeds.
                    result = (TEnum)(object)Enum.Parse(typeof(TEnum), value, ignoreCase);
                    return true;
                }
            }
            catch (Exception)
            {
            }

            result = default(TEnum);
            return false;
        }

        #endregion Parsing


        #region Time zone conversion

        /// <summary>
        /// Returns an offset from UTC time of the given time zone designator. E.g.,
        /// for "EST" passed in <paramref name="timeZone"/>, -5 hours is returned.
        /// </summary>
        /// <param name="timeZone">Time zone designator (EST, PDT, etc.).</param>
        /// <returns>The time offset from UTC time for given <paramref name="timeZone"/>.</returns>
        /// <exception cref="Rebex.Utils.ParsingException">Given time zone is not known.</exception>
        public static System.TimeSpan wyztu(string timeZone)
        {
            // Matching is case-insensitive through the invariant upper-case conversion; a null
            // timeZone throws there and not at the unknown-zone throw below.
            switch (lywvr(timeZone))
            {
                // Universal Time Coordinated
                case "Z": case "UT": case "UTC":
                    return TimeSpan.Zero;

                // Universal Time - Greenwich Mean Time
                case "GMT":
                    return TimeSpan.Zero;

                // US timezones
                case "AST": return new TimeSpan(-4, 0, 0);
                case "ADT": return new TimeSpan(-3, 0, 0);
                case "EST": return new TimeSpan(-5, 0, 0);
                case "EDT": return new TimeSpan(-4, 0, 0);
                case "CST": return new TimeSpan(-6, 0, 0);
                case "CDT": return new TimeSpan(-5, 0, 0);
                case "MST": return new TimeSpan(-7, 0, 0);
                case "MDT": return new TimeSpan(-6, 0, 0);
                case "PST": return new TimeSpan(-8, 0, 0);
                case "PDT": return new TimeSpan(-7, 0, 0);
            }

            throw new Rebex.Utils.ParsingException(buqhy.hzwmp("Unknown time zone ({0}).", timeZone));
        }

        #endregion Time zone parsing

        #region Byte parsing from a string

        /// <summary>
        /// Converts a string to a byte value. The string contains hex representation
        /// of a value, optionally with prefix "0x" or "0X".
        /// </summary>
        public static bool incky(string str, out byte value)
        {
            value = 0;
            // The longest accepted form is "0xFF", which is 4 chars.
            if (str == null || str.Length == 0 || str.Length > 4)
                return false;

            bool hasPrefix = false;

            for (int i = 0; i < str.Length; i++)
            {
                char ch = str[i];
                if (ch >= '0' && ch <= '9')
                    continue;

                if (ch >= 'a' && ch <= 'f')
                    continue;

                if (ch >= 'A' && ch <= 'F')
                    continue;

                // 'x' or 'X' is allowed only at index 1 and only after a leading '0', so "0x" is
                // the one prefix form accepted.
                if (i == 1)
                {
                    if (ch == 'x' || ch == 'X')
                    {
                        if (str[0] == '0')
                        {
                            hasPrefix = true;
                            continue;
                        }
                    }
                }

                return false;
            }

            if (hasPrefix)
            {
                // A bare "0x" with no digits is rejected; without a prefix at most two digits fit
                // a byte.
                if (str.Length == 2)
                    return false;
            }
            else if (str.Length > 2)
                return false;

            // After the checks above this cannot overflow: two hex digits are at most 0xFF.
            value = Convert.ToByte(str, 16);
            return true;
        }

        #endregion Byte parsing from a string

        #region Int32 parsing from a string

        /// <summary>
        /// Converts a string to an int value. The string contains hex representation
        /// of a value, optionally with prefix "0x" or "0X".
        /// </summary>
        public static bool ziyhz(string str, out int value)
        {
            value = 0;
            // The longest accepted form is "0x" plus 8 digits, 10 chars.
            if (str == null || str.Length == 0 || str.Length > 10)
                return false;

            bool hasPrefix = false;

            for (int i = 0; i < str.Length; i++)
            {
                char ch = str[i];
                if (ch >= '0' && ch <= '9')
                    continue;

                if (ch >= 'a' && ch <= 'f')
                    continue;

                if (ch >= 'A' && ch <= 'F')
                    continue;

                if (i == 1)
                {
                    if (ch == 'x' || ch == 'X')
                    {
                        if (str[0] == '0')
                        {
                            hasPrefix = true;
                            continue;
                        }
                    }
                }

                return false;
            }

            // Up to 8 hex digits; values from 0x80000000 upward come back as negative ints.
            if (hasPrefix)
            {
                if (str.Length == 2)
                    return false;
            }
            else if (str.Length > 8)
                return false;

            // The catch makes any remaining conversion failure return false with value left at 0.
            try
            {
                value = Convert.ToInt32(str, 16);
                return true;
            }
            catch
            {
                return false;
            }
        }

        #endregion Int32 parsing from a string

        #region Base32

        /// <summary>
        /// 32 symbols for 5-bit indices 0..31; the trailing '=' at index 32 is only padding and no
        /// mask produces it.
        /// </summary>
        private static readonly char[] Base32Alphabet = new char[] {
				'A','B','C','D','E','F','G','H',
				'I','J','K','L','M','N','O','P',
				'Q','R','S','T','U','V','W','X',
				'Y','Z','2','3','4','5','6','7',
				'='};

        /// <summary>
        /// Each mask picks one 5-bit group out of a 40-bit (5-byte) block, from the top group down.
        /// </summary>
        private static readonly long[] Base32Masks = new long[] {
				0xf800000000L,
				0x07c0000000L,
				0x003e000000L,
				0x0001f00000L,
				0x00000f8000L,
				0x0000007c00L,
				0x00000003e0L,
				0x000000001fL };

        /// <summary>
        /// Offsets used in decoding: 'A' (65) maps to 0 and '2' (50) minus 24 gives 26, matching
        /// the alphabet order.
        /// </summary>
        private static int LetterOffset = 65;
        private static int DigitOffset = 24;
        private static char PaddingChar = '=';

        /// <summary>
        /// Encoding option for <see cref="ondhb(byte[], tzaew)"/>
        /// and <see cref="wlntg(string, tzaew)"/>.
        /// </summary>
        [Flags()]
        public enum tzaew
        {
            /// <summary>
            /// IETF RFC 4648.
            /// </summary>
            qhtwf = 0,

            /// <summary>
            /// non-standard option
            /// </summary>
            epfst = 1,
        }

        /// <summary>
        /// Encode a byte array to base32 format.
        /// </summary>
        /// <param name="data">Byte array to encode.</param>
        /// <returns>String containing encoded data.</returns>
        /// <exception cref="System.ArgumentNullException"><paramref name="data"/> is <c>null</c>.</exception>
        public static string ahvuo(byte[] data)
        {
            return ondhb(data, tzaew.qhtwf);
        }

        /// <summary>
        /// Encode a byte array to base32 format.
        /// </summary>
        /// <param name="data">Byte array to encode.</param>
        /// <param name="options">Encoding options.</param>
        /// <returns>String containing encoded data or "0" string if <paramref name="data"/>
        /// is <c>null</c> and <see cref="tzaew.epfst"/> is specified.</returns>
        /// <exception cref="System.ArgumentNullException"><paramref name="data"/> is <c>null</c> and
        /// <see cref="tzaew.epfst"/> is not specified.</exception>
        public static string ondhb(byte[] data, tzaew options)
        {
            if (data == null)
            {
                if ((options & tzaew.epfst) == 0)
                    throw new System.ArgumentNullException("data");

                // In epfst mode a null array becomes "0", which the decoder turns back into null.
                return "0";
            }

            StringBuilder output = new StringBuilder();

            // Input is read in 5-byte blocks; each full block becomes exactly 8 output characters.
            MemoryStream stream = new MemoryStream(data);
            byte[] block;
            int count;

            while (true)
            {
                block = new byte[5];
                count = stream.Read(block, 0, block.Length);
                // Input that ends on a block boundary returns here with no padding; empty input
                // gives "".
                if (count == 0)
                    return output.ToString();
                // A short read can only be the last block, so it leaves the loop for padded
                // encoding.
                if (count != block.Length)
                    break;

                EncodeBlock(block, output);
            }

            EncodeFinalBlock(block, count, output);

            return output.ToString();
        }

        private static void EncodeBlock(byte[] block, StringBuilder output)
        {
            long bits = block[0];
            int i;

            for (i = 1; i < 5; i++)
            {
                bits <<= 8;
                bits += block[i];
            }

            // The first group sits in bits 39..35, so shifting by 35 brings it down to 0..31.
            int shift = 35;
            for (int j = 0; j < 8; j++)
            {
                int index = (int)((bits & Base32Masks[j]) >> shift);
                output.Append(Base32Alphabet[index]);

                shift -= 5;
            }
        }

        private static void EncodeFinalBlock(byte[] block, int count, StringBuilder output)
        {
            long bits = 0;
            int i;

            // Bytes past count are left as zero, so the partial block still lines up as 40 bits.
            for (i = 0; i < 5; i++)
            {
                if (i > 0)
                    bits <<= 8;

                if (i < count)
                    bits += block[i];
            }

            // Characters are written until every data bit is covered: 1 byte (8 bits) gives 2
            // chars and 6 '=', 2 bytes give 4 chars and 4 '='.
            int bitCount = count << 3;
            int written = 0;
            int shift = 35;

            for (int j = 0; j < 8; j++)
            {
                if (written < bitCount)
                {
                    int index = (int)((bits & Base32Masks[j]) >> shift);
                    output.Append(Base32Alphabet[index]);

                    written += 5;
                    shift -= 5;
                }
                else
                    output.Append(PaddingChar);
            }
        }

        /// <summary>
        /// Decode a base32 string.
        /// </summary>
        /// <param name="data">String to decode.</param>
        /// <returns>A decoded byte array.</returns>
        /// <exception cref="System.ArgumentNullException"><paramref name="data"/> is <c>null</c>.</exception>
        /// <exception cref="System.FormatException"><paramref name="data"/> length is not a multiple of 8
        /// or contains an invalid character.</exception>
        public static byte[] neujy(string data)
        {
            return wlntg(data, tzaew.qhtwf);
        }

        /// <summary>
        /// Decode a base32 string.
        /// </summary>
        /// <param name="data">String to decode.</param>
        /// <param name="options">Encoding options.</param>
        /// <returns>A decoded byte array.</returns>
        /// <exception cref="System.ArgumentNullException"><paramref name="data"/> is <c>null</c>
        /// and <see cref="tzaew.epfst"/> is not specified.</exception>
        /// <exception cref="System.FormatException"><paramref name="data"/> length is not a multiple of 8
        /// or contains an invalid character.</exception>
        public static byte[] wlntg(string data, tzaew options)
        {
            if (data == null)
            {
                if ((options & tzaew.epfst) == 0)
                    throw new System.ArgumentNullException("data");

                return wgfis.uksjv;
            }
            // Empty input gives the same empty result as a null input in epfst mode.
            if (data.Length == 0)
                return wgfis.uksjv;

            // In epfst mode a single "0" decodes to null, the inverse of the encoder's null case;
            // any other 1-char string then fails the length check below.
            if (data.Length == 1)
            {
                if ((options & tzaew.epfst) == 0)
                    throw new System.FormatException("Data are not base32 encoded.");

                if (data[0] == '0')
                    return null;
            }

            // Valid input is always whole 8-char blocks, padded ones included.
            if ((data.Length & 0x7) > 0)
                throw new System.FormatException("Data are not base32 encoded.");

            Rebex.Utils.LightList<byte, Rebex.Utils.ArrayPoolSharedStorageAllocator<byte>> buffer = Rebex.Utils.LightListFactory.CreateLightList<byte>(8);
            System.ReadOnlySpan<char> points = new System.ReadOnlySpan<char>(data.ToCharArray());

            // Blocks are decoded in order, so the bytes come out in the same order as the input.
            for (int i = 0; i < data.Length; i += 8)
            {
                DecodeBlock(points.Slice(i, 8), ref buffer);
            }

            return buffer.ToArrayAndReleaseInnerSpan();
        }

        private static void DecodeBlock(System.ReadOnlySpan<char> block, ref Rebex.Utils.LightList<byte, Rebex.Utils.ArrayPoolSharedStorageAllocator<byte>> output)
        {
            long bits = 0;
            int byteCount;
            int i;
            int j;

            // The position of the first '=' gives the byte count; 1..4 bytes leave 6, 4, 3 or 1
            // '=' as the encoder writes them.
            int paddingIndex = System.MemoryExtensions.IndexOf(block, PaddingChar);
            switch (paddingIndex)
            {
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

            for (i = 0; i < block.Length; i++)
            {
                if (i > 0)
                    bits <<= 5;

                // Padding adds nothing, so it counts as zero bits. Any char outside the alphabet
                // is rejected.
                if (block[i] >= 'A' && block[i] <= 'Z')
                    bits += block[i] - LetterOffset;
                else if (block[i] >= '2' && block[i] <= '7')
                    bits += block[i] - DigitOffset;
                else if (block[i] != PaddingChar)
                    throw new System.FormatException("Data are not base32 encoded.");
            }

            // The 40 bits take the low end of the long, so the first byte sits in bits 39..32,
            // read by shifting 32.
            int shift = 0x20;

            for (j = 0; j < byteCount; j++)
            {
                output.Add((byte)((bits >> shift) & 0xffL));
                shift -= 8;
            }
        }

        #endregion Base32

        #region IsLatinLetter, IsDecimalDigit, IsLatinLetterOrDigit

        /// <exclude/>
        public static bool apydj(char ch)
        {
            return (ch >= 'a' && ch <= 'z') || (ch >= 'A' && ch <= 'Z');
        }

        /// <exclude/>
        public static bool unppd(char ch)
        {
            return (ch >= '0' && ch <= '9');
        }

        /// <exclude/>
        public static bool ngiax(char ch)
        {
            return apydj(ch) || unppd(ch);
        }

        #endregion

        #region IsNumeric

        /// <exclude/>
        public static bool hlpmi(string text)
        {
            if (text == null)
                throw new System.ArgumentNullException("text");

            if (text.Length == 0)
                return false;

            return wiidx(text, 0, text.Length);
        }

        /// <exclude/>
        public static bool wiidx(string text, int start, int count)
        {
            if (text == null)
                throw new System.ArgumentNullException("text");

            // start must be inside the string, so an empty text always throws here even when count
            // is 0.
            if (start < 0 || start >= text.Length)
                throw new System.ArgumentException("start");

            if (count < 0 || start + count > text.Length)
                throw new System.ArgumentException("count");

            for (int i = 0; i < count; i++)
            {
                if (!unppd(text[start++]))
                    return false;
            }

            return true;
        }

        #endregion IsNumeric

        #region IsWord

        /// <exclude/>
        public static bool khchn(string text)
        {
            if (text == null)
                throw new System.ArgumentNullException("text");

            for (int i = 0; i < text.Length; i++)
            {
                if (!ngiax(text[i]))
                    return false;
            }

            return true;
        }

        /// <exclude/>
        public static bool uuxpl(string text, params char[] allowedChars)
        {
            if (text == null)
                throw new System.ArgumentNullException("text");

            // With no extra chars allowed this checks ASCII letters and digits only.
            if (allowedChars == null || allowedChars.Length == 0)
                return khchn(text);

            for (int i = 0; i < text.Length; i++)
            {
                if (!ngiax(text[i]))
                {
                    // allowedChars only widens the set beyond ASCII letters and digits.
                    if (System.Array.IndexOf(allowedChars, text[i]) < 0)
                        return false;
                }
            }

            return true;
        }

        #endregion

        #region String extension Methods

        /// <summary>
        /// Determines whether two strings have the same value using an ordinal (case-sensitive and culture-insensitive) comparison type.
        /// </summary>
        /// <param name="value">The value to compare.</param>
        /// <param name="anotherValue">The object to compare to the current object.</param>
        /// <returns><c>true</c> if the value of the other parameter is the same as this string; otherwise, <c>false</c>.</returns>
        public static bool dmebi(this string value, string anotherValue)
        {
            // Two nulls compare equal; null and "" do not.
            return string.Equals(value, anotherValue, System.StringComparison.Ordinal);
        }

        /// <summary>
        /// Determines whether two strings have the same value using ordinal (case-insensitive and culture-insensitive) comparison type.
        /// </summary>
        /// <param name="value">The value to compare.</param>
        /// <param name="anotherValue">The object to compare to the current object.</param>
        /// <returns><c>true</c> if the value of the other parameter is the same as this string; otherwise, <c>false</c>.</returns>
        public static bool ydigd(this string value, string anotherValue)
        {
            return string.Equals(value, anotherValue, System.StringComparison.OrdinalIgnoreCase);

        }
        #endregion

        #region SanitizeString

        /// <summary>
        /// Gets copy of string where all control characters are replaced by given one excluding given ones.
        /// </summary>
        /// <exception cref="ArgumentNullException">
        /// <para><paramref name="text"/> is <c>null</c>.</para>
        /// </exception>
        /// <param name="text">Text being sanitized.</param>
        /// <param name="replacement">Character replacing all control characters.</param>
        /// <param name="allowTab">If <c>true</c>, TAB (#x9) characters are NOT replaced by <paramref name="replacement"/>.</param>
        /// <param name="allowCRLF">If <c>true</c>, a CR (#xD) LF (#xA) pair is replaced by a single <paramref name="replacement"/>.</param>
        /// <returns>Sanitized string.</returns>
        public static string xfusy(string text, char replacement, bool allowTab = true, bool allowCRLF = true)
        {
            if (text == null)
                throw new System.ArgumentNullException("text");

            // Search for first control character
            int firstControl = -1;
            for (int i = 0; i < text.Length; i++)
            {
                char ch = text[i];
                // Control chars are C0 (0..31), DEL (127) and C1 (128..159).
                if (ch < 32 || (ch >= 127 && ch < 160))
                {
                    firstControl = i;
                    break;
                }
            }

            // In case there are no control characters, just return the input string.
            if (firstControl < 0)
                return text;

            // Copy string, sanitizing control characters.
            // Take into account allowTab and allowCRLF flags.
            System.Text.StringBuilder builder = new StringBuilder(text.Length);
            // The part before the first control char is copied as is, without a second scan.
            builder.Append(text, 0, firstControl);
            for (int i = firstControl; i < text.Length; i++)
            {
                char ch = text[i];
                if (ch < 32 || (ch >= 127 && ch < 160))
                {
                    if (allowTab && ch == '\t')
                        builder.Append(ch);
                    else
                    {
                        builder.Append(replacement);
                        // CRLF yields one replacement because the LF is skipped; a lone CR or LF
                        // still gets its own replacement.
                        if (allowCRLF && ch == '\r' && i + 1 < text.Length && text[i + 1] == '\n')
                            i++;
                    }
                }
                else
                    builder.Append(ch);
            }

            return builder.ToString();
        }

        #endregion SanitizeString

        private static string ConvertToString<T>(T value)
        {
            return value.ToString();
        }
    }
}
