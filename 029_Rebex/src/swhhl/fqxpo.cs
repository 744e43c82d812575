namespace swhhl
{
    /// <summary>
    /// Formats records for trace log.
    /// </summary>
    /// <remarks>
    /// This type is not thread safe.
    /// </remarks>
    internal class fqxpo
    {
        /// <summary>Value written if argument to Append is <c>null</c>.</summary>
        private const string NullText = "{NULL}";
        /// <summary>Value written if a binary value or a list is empty.</summary>
        private const string EmptyText = "{EMPTY}";

        /// <summary>
        /// Initial size of logging buffer.
        /// </summary>
        private const int InitialCapacity = 128;

        /// <summary>
        /// Size of a single indentation.
        /// </summary>
        private const int IndentSize = 2;

        /// <summary>
        /// Internal buffer.
        /// </summary>
        private readonly System.Text.StringBuilder buffer;

        /// <summary>
        /// Length of unstrippable indent string.
        /// </summary>
        private readonly int minIndentLength;

        /// <summary>
        /// Single level of indent.
        /// </summary>
        private static readonly string IndentStep = new string(' ', IndentSize);

        /// <summary>
        /// Current indent.
        /// </summary>
        private string indent;

        public fqxpo()
            : this(1)
        {
        }

        /// <summary>
        /// initialIndent counts levels, not spaces. For example 1 gives 2 spaces, and jihzf never
        /// strips below that floor. A negative value throws.
        /// </summary>
        public fqxpo(int initialIndent)
        {
            if (initialIndent < 0) throw zpowm.qaeiq("initialIdent", (object) initialIndent, "Argument must not be negative number.");
            buffer = new System.Text.StringBuilder(InitialCapacity);
            minIndentLength = initialIndent * IndentSize;
            indent = initialIndent == 0 ? string.Empty : new string(' ', minIndentLength);
        }

        /// <summary>
        /// Writes current indentation to the output.
        /// </summary>
        public void zhffw()
        {
            buffer.Append(indent);
        }

        /// <summary>
        /// Writes a line-feed character to the output.
        /// </summary>
        public void xqxpl()
        {
            buffer.Append('\n');
        }

        /// <summary>
        /// Writes <paramref name="value"/> to the output, indentation is not
        /// written.
        /// </summary>
        public void ezsvn(object value)
        {
            if (value == null)
            {
                buffer.Append(NullText);
            }
            else
            {
                yuuya.xexaq(buffer, value);
            }
        }

        /// <summary>
        /// Writes indentation followed by <paramref name="value"/>, but not followed by the new line.
        /// </summary>
        /// <remarks>
        /// Use this when you want to split a line with, but indent the beginning.
        /// </remarks>
        public void fxggv(object value)
        {
            zhffw();
            ezsvn(value);
        }

        /// <summary>
        /// Writes indentation followed by <paramref name="value"/> and followed by the new line.
        /// </summary>
        public void qdxuv(object value)
        {
            fxggv(value);
            xqxpl();
        }

        /// <summary>
        /// Writes indentation followed by <paramref name="name"/> = <paramref name="value"/>, but not followed by the new line.
        /// </summary>
        /// <remarks>
        /// Use this when you want to split a line with, but indent the beginning.
        /// </remarks>
        public void swbvn(string name, object value)
        {
            zhffw();
            buffer.Append(name);
            buffer.Append('=');
            // A null value is printed as {NULL}, so a missing field still shows its key.
            yuuya.xexaq(buffer, value ?? NullText);
        }

        /// <summary>
        /// Writes indentation followed by <paramref name="name"/> = <paramref name="value"/> and followed by the new line.
        /// </summary>
        public void evgui(string name, object value)
        {
            swbvn(name, value);
            xqxpl();
        }

        /// <summary>
        /// Writes indentation followed by <paramref name="name"/> = <paramref name="value"/>
        /// using specified <paramref name="mode"/>, but not followed by the new line.
        /// </summary>
        /// <remarks>
        /// Use this when you want to split a line with, but indent the beginning.
        /// </remarks>
        public void urugk(string name, urpyx<byte> value, edgqa mode)
        {
            yintl(name, value, mode, true);
        }

        /// <summary>
        /// Writes optional indentation followed by <paramref name="name"/> = <paramref name="value"/>
        /// using specified <paramref name="mode"/>.
        /// </summary>
        public void yintl(string name, urpyx<byte> value, fqxpo.edgqa mode, bool writeIndent)
        {
            if (writeIndent)
            {
                zhffw();
            }
            buffer.Append(name);
            buffer.Append('=');

            switch (mode)
            {
                // Only the length is written, so key material and signatures do not end up in the
                // log.
                case edgqa.ywvln:
                    buffer.Append("byte[");
                    yuuya.xexaq(buffer, value.caprc);
                    buffer.Append(']');
                    return;
                case edgqa.mbqfm:
                    // An empty value is written as {EMPTY}, because the formatted form of zero
                    // bytes would otherwise be blank.
                    buffer.Append(value.yoipz
                        ? EmptyText
                        : System.BitConverter.ToString(value.dcwdo, value.vhtrj, value.caprc));
                    return;
                case edgqa.rxftj:
                    buffer.Append(value.yoipz
                        ? EmptyText
                        : System.Convert.ToBase64String(value.dcwdo, value.vhtrj, value.caprc));
                    return;
                case edgqa.rinmx:
                    buffer.Append(value.yoipz
                        ? EmptyText
                        : System.Text.Encoding.UTF8.GetString(value.dcwdo, value.vhtrj, value.caprc));
                    return;
                default:
                    // bsbem, the first member, has no case and also reaches this throw.
                    throw new System.ArgumentException("mode");
            }
        }

        /// <summary>
        /// Writes indentation followed by <paramref name="name"/> = <paramref name="value"/>
        /// using specified <paramref name="mode"/> and followed by the new line.
        /// </summary>
        public void fkaws(string name, urpyx<byte> value, edgqa mode)
        {
            qkisb(name, value, mode, true);
        }

        /// <summary>
        /// Writes optional indentation followed by <paramref name="name"/> = <paramref name="value"/>
        /// using specified <paramref name="mode"/> and followed by the new line.
        /// </summary>
        public void qkisb(string name, urpyx<byte> value, edgqa mode, bool writeIndent)
        {
            yintl(name, value, mode, writeIndent);
            xqxpl();
        }

        /// <summary>
        /// Writes indentation followed by <paramref name="name"/>=&lt;<paramref name="items"/>&gt; and followed by the new line.
        /// </summary>
        public void cwslz<T>(string name, System.Collections.Generic.IEnumerable<T> items)
        {
            wdsoe(name, items, item => item.ToString());
        }

        /// <summary>
        /// Writes indentation followed by <paramref name="name"/>=&lt;<paramref name="items"/>&gt; and followed by the new line.
        /// </summary>
        public void wdsoe<T>(string name, System.Collections.Generic.IEnumerable<T> items, kgbsq<T, string> format)
        {
            zhffw();
            buffer.Append(name);
            buffer.Append("=<");
            var first = true;
            // An empty sequence yields name=<> and not {EMPTY}; only igrbq and the byte modes use
            // {EMPTY}.
            foreach (var item in items)
            {
                if (first)
                {
                    first = false;
                }
                else
                {
                    buffer.Append(", ");
                }
                buffer.Append(format(item));
            }
            buffer.Append(">\n");
        }

        /// <summary>
        /// Writes indentation followed by <paramref name="name"/>=&lt; and followed by the new line,
        /// calls <paramref name="writeItem"/> for each item of <paramref name="items"/> and writes the list
        /// closing indentation and &gt; followed by the new line,
        /// </summary>
        public void igrbq<T>(string name, System.Collections.Generic.IEnumerable<T> items, System.Action<T> writeItem)
        {
            zhffw();
            buffer.Append(name);
            buffer.Append('=');
            // This probe only looks at the first item and then enumerates again below. A sequence
            // that can be read only once would lose its first item.
            if (!items.GetEnumerator().MoveNext())
            {
                buffer.Append(EmptyText);
                buffer.Append('\n');
                return;
            }

            buffer.Append("<\n");
            oaumj();
            foreach (var item in items)
            {
                // Indentation is written before each item, so writeItem must begin its output
                // without indenting, as vxluj does.
                zhffw();
                writeItem(item);
            }
            jihzf();
            zhffw();
            buffer.Append(">\n");
        }

        /// <summary>
        /// Writes <paramref name="name"/> followed by &lt;, without indentation and new line.
        /// </summary>
        public void pcpuj(string name)
        {
            buffer.Append(name);
            buffer.Append('<');
        }

        /// <summary>
        /// Writes &gt; followed by the new line, returns this writer.
        /// </summary>
        public fqxpo rpmbj()
        {
            buffer.Append(">\n");
            return this;
        }

        /// <summary>
        /// Writes <paramref name="name"/> following by &lt; and end of line, increase indentation.
        /// </summary>
        public void vxluj(string name)
        {
            buffer.Append(name);
            buffer.Append("<\n");
            oaumj();
        }

        /// <summary>
        /// Decreases indentation, writes closing indentation and &gt; followed by the new line, returns this writer.
        /// </summary>
        public fqxpo sbfly()
        {
            // Decreasing first puts the closing '>' at the indentation of the matching opening
            // line.
            jihzf();
            zhffw();
            buffer.Append(">\n");
            return this;
        }

        /// <summary>
        /// Increases indentation by one step.
        /// </summary>
        public void oaumj()
        {
            indent = indent + IndentStep;
        }

        /// <summary>
        /// Decreases indentation by one step.
        /// </summary>
        public void jihzf()
        {
            // Extra closes are ignored at the floor set by the constructor, so an unbalanced sbfly
            // cannot go below the initial indent.
            if (indent.Length <= minIndentLength)
                return;
            indent = indent.Substring(0, indent.Length - IndentSize);
        }

        /// <summary>
        /// Get a string built from writes.
        /// </summary>
        /// <remarks>
        /// Removes the trailing new line.
        /// </remarks>
        public override string ToString()
        {
            // Only one trailing line feed is dropped, so the log entry does not end with an empty
            // line.
            if (buffer.Length > 0 && buffer[buffer.Length - 1] == '\n')
            {
                return buffer.ToString(0, buffer.Length - 1);
            }

            return buffer.ToString();
        }

        /// <summary>
        /// Binary value representation.
        /// </summary>
        /// <remarks>
        /// Used from <see cref="fqxpo.yintl(string, urpyx{byte}, fqxpo.edgqa, bool)"/>
        /// and its overloads.
        /// </remarks>
        public enum edgqa
        {
            bsbem,
            /// <summary>
            /// Only the length is written, as <c>byte[n]</c>.
            /// </summary>
            ywvln,
            /// <summary>
            /// <c>00-01-02-03-0A-0B-0C-0D</c> delimited by dash.
            /// </summary>
            mbqfm,
            /// <summary>
            /// <c>AAECAwoLDA==</c>.
            /// </summary>
            rxftj,
            /// <summary>
            /// <c>"Hello"</c>.
            /// </summary>
            rinmx,
        }
    }
}
