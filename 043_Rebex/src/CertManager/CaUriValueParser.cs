/*
 * Splits a semicolon-separated string of Name=Value pairs into a CaUriValues list; Parse, TryLoad
 * and ParseRaw all go through ParseRaw. ParseRaw creates one parser over the input and runs a
 * loop. The loop reads a name up to '=' or ';', then a value up to ';', and passes each pair to
 * Add, which appends it to the list the caller gets back. Quoting, whitespace handling and cursor
 * movement live in the private Read methods, which all advance the shared _inputPos. Errors do not
 * stop parsing: SetError records only the first error code and its offset, and the collected
 * values are returned alongside it.
 */
using System;
using System.Text;

// ReSharper disable once CheckNamespace
namespace CertManager;

// ReSharper disable once InconsistentNaming
public class CaUriValueParser
{
    /// <summary>
    /// Value of the parser state.
    /// </summary>
    public enum ParseErrorCode
    {
        /// <summary>
        /// No errors.
        /// </summary>
        None,
        /// <summary>
        /// Unfinished quoted string.
        /// </summary>
        UnfinishedQuotedString,
        /// <summary>
        /// Unexpected character.
        /// </summary>
        UnexpectedCharacter,
        /// <summary>
        /// Empty name in pair.
        /// </summary>
        EmptyName
    }

    /// <summary>
    /// Values are read up to ';' only, so a value may contain '='; names stop at either '=' or ';'.
    /// </summary>
    private static readonly char[] _arraySepName = { ';' };
    private static readonly char[] _arraySepValue = { '=', ';' };

    /// <summary>
    /// Original string.
    /// </summary>
    private readonly string _input;

    /// <summary>
    /// When true, an unclosed quoted string still yields the text read so far instead of null; the
    /// error is recorded either way.
    /// </summary>
    private readonly bool _allowUnfinishedEscapeCharacter;

    private readonly CaUriValues _values;

    /// <summary>
    /// Created for the first quoted string and cleared for each later one, so one buffer serves the
    /// whole parse.
    /// </summary>
    private StringBuilder? _valueScratchPad;

    /// <summary>
    /// Current position, index of next unprocessed character.
    /// </summary>
    private int _inputPos;

    /// <summary>
    /// Offset of the last error.
    /// </summary>
    private int _errorOffset;

    /// <summary>
    /// Parser status code.
    /// </summary>
    private ParseErrorCode _errorCode;

    private CaUriValueParser(string input, bool allowUnfinishedEscapeCharacter, CaUriValues values)
    {
        _input = input;
        _values = values;
        _allowUnfinishedEscapeCharacter = allowUnfinishedEscapeCharacter;
    }

    /// <summary>
    /// Parses the string.
    /// </summary>
    /// <param name="value">String to be parsed.</param>
    /// <param name="allowEmptyValues"><code>true</code> if values without assigned value are allowed; otherwise, <code>false</code>.</param>
    /// <returns>Parsed collection of values on success.</returns>
    /// <exception cref="FormatException">The string is not valid.</exception>
    public static CaUriValues Parse(string value, bool allowEmptyValues = false)
    {
        // On failure the partial values are discarded, and the first recorded error becomes a
        // FormatException carrying its offset.
        var err = ParseRaw(value, out var state, out var o, allowEmptyValues);
        switch (state)
        {
            case ParseErrorCode.None:
                return err;
            case ParseErrorCode.UnfinishedQuotedString:
                throw new FormatException($"Invalid format of Name-Value collection (Unfinished quoted string at position {o}).");
            case ParseErrorCode.UnexpectedCharacter:
                throw new FormatException($"Invalid format of Name-Value collection (Unexpected character at position {o}).");
            case ParseErrorCode.EmptyName:
                throw new FormatException($"Invalid format of Name-Value collection (Empty name at position {o}).");
            default:
                throw new FormatException($"Invalid format of Name-Value collection (at position {o}).");
        }
    }

    public static bool TryLoad(string value, out CaUriValues? values, bool allowEmptyValues = false, bool allowUnfinishedEscapeCharacter = false)
    {
        // values is set even when parsing fails and then holds whatever pairs were collected; only
        // the return value signals success.
        values = ParseRaw(value, out var state, out _, allowEmptyValues,
            allowUnfinishedEscapeCharacter);
        return state == ParseErrorCode.None;
    }

    // ReSharper disable once InconsistentNaming
    public static CaUriValues ParseRaw(string value, out ParseErrorCode state, out int offset, bool allowEmptyValues = false, bool allowUnfinishedEscapeCharacter = false)
    {
        CaUriValues values = new CaUriValues();
        if (value.Length == 0)
        {
            state = ParseErrorCode.None;
            offset = 0;
            return values;
        }

        var parser = new CaUriValueParser(value, allowUnfinishedEscapeCharacter, values);
        string? name, lastValue;
        // With allowEmptyValues the first segment is a bare value under an empty name, read up to
        // ';' so it may contain '='; e.g. "C:\a.pfx;Password=x" gives ("", "C:\a.pfx") and
        // ("Password", "x").
        if (allowEmptyValues)
        {
            name = string.Empty;
            lastValue = parser.ReadValue(_arraySepName);
        }
        else
        {
            name = parser.ReadValue(_arraySepValue);
            lastValue = null;
        }

        // Position of the most recent '=', used by Add as the offset of an EmptyName error.
        int errorOffset = 0;
        while (!parser.IsEOT)
        {
            var c = parser.CurrentChar;
            if (c == ';')
            {
                parser.ReadChar();
                // If only whitespace follows this ';', the next name is null and is never added,
                // so a trailing ';' is ignored.
                parser.Add(name!, lastValue, allowEmptyValues, errorOffset);

                name = parser.ReadValue(_arraySepValue);
                lastValue = null;
                continue;
            }
            else if (c == '=')
            {
                // A second '=' after a value has been read, as in a="b"=c after the closing quote,
                // falls through to the error below; unquoted values already absorb any '='.
                if (lastValue == null)
                {
                    errorOffset = parser._inputPos;
                    parser.ReadChar();
                    lastValue = parser.ReadValue(_arraySepName);
                    continue;
                }
            }

            // Any other character, such as text after a closed quoted name in "\"a\" x=1", records
            // the error and skips to the next ';' so parsing can go on.
            parser.SetError(ParseErrorCode.UnexpectedCharacter);
            parser.ReadValue(_arraySepName);
        }

        if (name != null)
        {
            parser.Add(name, lastValue, allowEmptyValues, errorOffset);
        }

        state = parser._errorCode;
        offset = parser._errorOffset;

        return values;
    }

    /// <summary>
    /// Whether the whole input has been processed.
    /// </summary>
    public bool IsEOT => _inputPos >= _input.Length;

    /// <summary>
    /// Character at the current position.
    /// </summary>
    public char CurrentChar => _inputPos >= _input.Length ? throw new InvalidOperationException("EOT encountered.") : _input[_inputPos];

    private char ReadChar()
    {
        return _inputPos >= _input.Length ? throw new InvalidOperationException("EOT encountered.") : _input[_inputPos++];
    }

    private void SkipWhitespace()
    {
        for (; _inputPos < _input.Length; _inputPos++)
        {
            if (!IsWhitespace(_input[_inputPos]))
                break;
        }
    }

    private bool IsWhitespace(char c)
    {
        // Treats control characters (code 32 and below), DEL and Unicode whitespace alike.
        return c <= 32 || c == 127 || char.IsWhiteSpace(c);
    }

    private string? ReadValue(char[] separators)
    {
        SkipWhitespace();
        if (IsEOT)
            return null;
        // Quoted text keeps its inner whitespace; whitespace after the closing quote is skipped so
        // the cursor lands on the next separator.
        if (CurrentChar == '"')
        {
            var result = ReadQuotedStringValue();
            SkipWhitespace();
            return result;
        }

        // Leading whitespace was skipped above and trailing whitespace is trimmed here, so
        // unquoted names and values never carry outer spaces.
        return ReadUnquotedValue(separators)!.TrimEnd();
    }

    private string? ReadQuotedStringValue()
    {
        if (CurrentChar != '"')
            throw new InvalidOperationException("Not a quoted string.");

        if (_valueScratchPad == null)
        {
            _valueScratchPad = new StringBuilder();
        }
        else
        {
            _valueScratchPad.Clear();
        }

        int startOffset = _inputPos;
        _inputPos++;
        while (_inputPos < _input.Length)
        {
            var c = _input[_inputPos];
            // A backslash escapes only '\' and '"'; before any other character it is kept, so a
            // quoted C:\dir stays as written. A backslash as the last input character is dropped,
            // leaving the string unfinished.
            if (c == '\\')
            {
                _inputPos++;
                if (_inputPos < _input.Length)
                {
                    if (_input[_inputPos] != '\\' && _input[_inputPos] != '"')
                        _valueScratchPad.Append('\\');
                    _valueScratchPad.Append(_input[_inputPos]);
                }

                _inputPos++;
            }
            else if (c == '"')
            {
                _inputPos++;
                return _valueScratchPad.ToString();
            }
            else
            {
                _valueScratchPad.Append(_input[_inputPos]);
                _inputPos++;
            }
        }

        // The error offset points at the opening quote, not at the end of input.
        SetError(ParseErrorCode.UnfinishedQuotedString, startOffset);

        return _allowUnfinishedEscapeCharacter ? _valueScratchPad.ToString() : null;
    }

    private string? ReadUnquotedValue(char[] separators)
    {
        if (IsEOT)
            return null;
        int start = _inputPos;
        while (_inputPos < _input.Length)
        {
            if (Array.IndexOf(separators, _input[_inputPos]) < 0)
            {
                _inputPos++;
            }
            else
            {
                return _input.Substring(start, _inputPos - start);
            }
        }

        return _input.Substring(start);
    }

    private void Add(string name, string? value, bool allowEmptyValues, int currentOffset)
    {
        if (name == string.Empty)
        {
            // An empty name is accepted only for the first entry when allowEmptyValues is set.
            // Elsewhere a segment with neither name nor value, like the gap in "a;;b", is skipped
            // silently, while a nameless value as in "a;=x" is flagged EmptyName and still added.
            if (!allowEmptyValues || _values.Count != 0)
            {
                if (value == null)
                    return;

                SetError(ParseErrorCode.EmptyName, currentOffset);
            }
        }

        _values.Add(new CaUriValue(name, value));
    }

    private void SetError(ParseErrorCode e, int o = -1)
    {
        // Only the first error is kept; o below zero means the current position.
        if (_errorCode != ParseErrorCode.None) return;
        _errorCode = e;
        _errorOffset = o < 0 ? _inputPos : o;
    }
}
