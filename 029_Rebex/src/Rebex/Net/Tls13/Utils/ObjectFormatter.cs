/*
 * Builds an indented, human-readable text dump of objects in a StringBuilder, usually one
 * name=value pair or element per line. The line-writing methods prefix the current ident, a string
 * of spaces, and StartElement/FinishElement or IncreaseIdent/DecreaseIdent nest the output two
 * spaces per level, so these calls must be balanced. Null values print as {NULL}, and empty byte
 * views print as {EMPTY}. ToString returns the accumulated text with one trailing newline removed.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Text;
using Rebex.Utils;

namespace Rebex.Net.Tls13.Utils
{
    internal class ObjectFormatter
    {
        private const String NULL_STRING = "{NULL}";
        private const String EMPTY_STRING = "{EMPTY}";

        private const int INITIAL_CAPACITY = 128;

        private const int IDENT_STEP_LENGTH = 2;
        /// <summary>
        /// One nesting level: IDENT_STEP_LENGTH spaces that IncreaseIdent appends and DecreaseIdent
        /// strips.
        /// </summary>
        private static readonly String IDENT_STEP = new string(' ', IDENT_STEP_LENGTH);

        private readonly StringBuilder _writer;

        /// <summary>
        /// Width in characters, not levels, of the starting ident; DecreaseIdent never shrinks
        /// _ident below it.
        /// </summary>
        private readonly int _initialIdent;

        /// <summary>
        /// Current leading spaces written by WriteIdent; grows and shrinks by IDENT_STEP as
        /// elements nest.
        /// </summary>
        private String _ident;

        /// <summary>
        /// Starts one level deep, so every ident-prefixed line begins with two spaces.
        /// </summary>
        public ObjectFormatter()
            : this(1)
        {
        }

        public ObjectFormatter(int initialIdent)
        {
            if (initialIdent < 0)
            {
                throw Messages.CreateArgumentOutOfRangeException(nameof(initialIdent), initialIdent,
                    "Argument must not be negative number.");
            }

            _writer = new StringBuilder(INITIAL_CAPACITY);

            // Levels are converted to characters here: initialIdent 3 gives _initialIdent 6 and a
            // six-space _ident.
            _initialIdent = initialIdent * IDENT_STEP_LENGTH;
            _ident = initialIdent == 0 ? String.Empty : new string(' ', _initialIdent);
        }

        public void WriteIdent()
        {
            _writer.Append(_ident);
        }

        public void WriteLine()
        {
            _writer.Append('\n');
        }

        /// <summary>
        /// Writes with no ident and no newline, so it can continue a line that is already started.
        /// </summary>
        public void WriteInline(object obj)
        {
            if (obj == null)
            {
                _writer.Append(NULL_STRING);
                return;
            }

            _writer.SafeAppend(obj);
        }

        public void Write(object obj)
        {
            WriteIdent();
            WriteInline(obj);
        }

        public void WriteLine(object obj)
        {
            Write(obj);
            WriteLine();
        }

        /// <summary>
        /// A null value is replaced by {NULL} before appending, so the pair is never left as a bare
        /// name=.
        /// </summary>
        public void Write(String name, object obj)
        {
            WriteIdent();
            _writer.Append(name);
            _writer.Append('=');
            _writer.SafeAppend(obj ?? NULL_STRING);
        }

        public void WriteLine(String name, object obj)
        {
            Write(name, obj);

            WriteLine();
        }

        public enum ArrayMode
        {
            None,
            Length,
            Hex,
            Base64,
            UTF8
        }

        public void Write(String name, ArrayView<byte> view, ArrayMode mode)
        {
            Write(name, view, mode, true);
        }

        /// <summary>
        /// Writes the byte view after name= in the chosen mode; passing ident false lets the pair
        /// continue a line that is already started. ArrayMode.None and undefined values throw
        /// ArgumentException. Length writes only the count, so a 32-byte view gives byte[32]. Hex
        /// uses BitConverter, so bytes 0x01 and 0xAB give 01-AB.
        /// </summary>
        [SuppressMessage("ReSharper", "SwitchStatementMissingSomeCases"),
         SuppressMessage("ReSharper", "SwitchStatementHandlesSomeKnownEnumValuesWithDefault")]
        public void Write(String name, ArrayView<byte> view, ArrayMode mode, bool ident)
        {
            if (ident)
            {
                WriteIdent();
            }

            _writer.Append(name);
            _writer.Append('=');

            switch (mode)
            {
                case ArrayMode.Length:
                    _writer.Append("byte[");
                    _writer.SafeAppend(view.Count);
                    _writer.Append(']');
                    break;

                case ArrayMode.Hex:
                    // Empty views print {EMPTY} in Hex, Base64 and UTF8 modes, while Length mode
                    // prints byte[0].
                    _writer.Append(view.IsEmpty ? EMPTY_STRING : BitConverter.ToString(view.Array, view.Offset, view.Count));
                    break;

                case ArrayMode.Base64:
                    _writer.Append(view.IsEmpty ? EMPTY_STRING : Convert.ToBase64String(view.Array, view.Offset, view.Count));
                    break;

                case ArrayMode.UTF8:
                    _writer.Append(view.IsEmpty ? EMPTY_STRING : Encoding.UTF8.GetString(view.Array, view.Offset, view.Count));
                    break;

                default:
                    throw new ArgumentException(nameof(mode));
            }
        }

        public void WriteLine(String name, ArrayView<byte> view, ArrayMode mode)
        {
            WriteLine(name, view, mode, true);
        }

        public void WriteLine(String name, ArrayView<byte> view, ArrayMode mode, bool ident)
        {
            Write(name, view, mode, ident);

            WriteLine();
        }

        public void WriteLines<T>(String name, IEnumerable<T> collection)
        {
            WriteLines(name, collection, (item => item.ToString()));
        }

        /// <summary>
        /// Writes the whole collection on one line as name=&lt;a, b, c&gt; followed by a newline.
        /// An empty collection gives name=&lt;&gt;, not {EMPTY}. The two-argument overload formats
        /// each item with ToString.
        /// </summary>
        public void WriteLines<T>(String name, IEnumerable<T> collection, Func<T, String> getMessage)
        {
            WriteIdent();
            _writer.Append(name);
            _writer.Append("=<");

            // The separator goes before every item except the first, so no trailing comma is
            // produced.
            bool first = true;
            foreach (T item in collection)
            {
                if (first)
                {
                    first = false;
                }
                else
                {
                    _writer.Append(", ");
                }

                _writer.Append(getMessage(item));
            }

            _writer.Append(">\n");
        }

        /// <summary>
        /// Writes each item on its own nested line. The loop writes only the ident, so formatter
        /// must append the rest of the line, including its newline. The closing &gt; is written at
        /// the outer ident.
        /// </summary>
        public void WriteLines<T>(String name, IEnumerable<T> collection, Action<T> formatter)
        {
            WriteIdent();
            _writer.Append(name);
            _writer.Append('=');

            // An empty collection is written on a single line as name={EMPTY}, with no brackets
            // and no nesting.
            if (!collection.GetEnumerator().MoveNext())
            {
                _writer.Append(EMPTY_STRING);
                _writer.Append('\n');
                return;
            }

            _writer.Append("<\n");

            IncreaseIdent();

            foreach (T item in collection)
            {
                WriteIdent();
                formatter(item);
            }

            DecreaseIdent();

            WriteIdent();
            _writer.Append(">\n");
        }

        /// <summary>
        /// Inline elements neither write nor change the ident, so the content stays on the line
        /// where name&lt; began.
        /// </summary>
        public void StartInlineElement(String name)
        {
            _writer.Append(name);
            _writer.Append('<');
        }

        public ObjectFormatter FinishInlineElement()
        {
            _writer.Append(">\n");

            return this;
        }

        /// <summary>
        /// The caller writes any ident before the name. Content written after this call sits one
        /// level deeper until FinishElement.
        /// </summary>
        public void StartElement(String name)
        {
            _writer.Append(name);
            _writer.Append("<\n");

            IncreaseIdent();
        }

        public ObjectFormatter FinishElement()
        {
            // The ident is reduced before writing, so the closing > lines up with the line that
            // opened the element. Returns this for chaining.
            DecreaseIdent();

            WriteIdent();
            _writer.Append(">\n");

            return this;
        }

        public void IncreaseIdent()
        {
            _ident += IDENT_STEP;
        }

        /// <summary>
        /// Stops at _initialIdent. With initialIdent 1 (2 spaces), one IncreaseIdent gives 4
        /// spaces, and two DecreaseIdent calls leave 2, not 0.
        /// </summary>
        public void DecreaseIdent()
        {
            if (_ident.Length <= _initialIdent)
            {
                return;
            }

            _ident = _ident.Substring(0, _ident.Length - IDENT_STEP_LENGTH);
        }

        /// <summary>
        /// Drops only a single trailing newline, so a=1 followed by a newline returns a=1, and
        /// inner line breaks stay.
        /// </summary>
        public override string ToString()
        {
            if (_writer.Length > 0 && _writer[_writer.Length - 1] == '\n')
            {
                return _writer.ToString(0, _writer.Length - 1);
            }

            return _writer.ToString();
        }
    }
}
