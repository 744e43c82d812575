/*
 * Builds indented, line-oriented text dumps in a StringBuilder. Single values are written as
 * name=value lines, and byte spans in one of several renderings. Lists are written either inline
 * between < and > or as nested blocks; oeadh and rypfb open and close a multi-line block, while
 * rkeuy and fvjvr move the indent by two spaces. oeadh and xxsll write no indent themselves, so
 * callers emit yrras first when a block starts on a fresh line. ToString drops a single trailing
 * newline.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;

namespace idwzl {
   internal class nbllp {
       private const string NullText = "{NULL}";
       private const string EmptyText = "{EMPTY}";
       private const int InitialCapacity = 128;
       private const int IndentStep = 2;
       private static readonly string IndentUnit = new string(' ', 2);
       private readonly StringBuilder builder;
       /// <summary>
       /// Indent length set by the constructor; fvjvr never shortens the indent below it.
       /// </summary>
       private readonly int baseIndentLength;
       private string indent;
       public nbllp() : this(1) {
       }
       public nbllp(int initialIdent) {
           if (initialIdent < 0) {
               throw zezvl.qwuoi("initialIdent", (object)initialIdent, "Argument must not be negative number.");
           }
           builder = new StringBuilder(InitialCapacity);
           // Each level is two spaces, so the default level 1 gives a two-space indent and level 3
           // gives six.
           baseIndentLength = initialIdent * IndentStep;
           indent = initialIdent == 0 ? string.Empty : new string(' ', baseIndentLength);
       }
       public void yrras() {
           builder.Append(indent);
       }
       public void kixhx() {
           builder.Append('\n');
       }
       public void ozszg(object value) {
           if (value == null) {
               builder.Append(NullText);
               return;
           }
           xajho.asood(builder, value);
       }
       public void ccprb(object value) {
           yrras();
           ozszg(value);
       }
       public void bfwdj(object value) {
           ccprb(value);
           kixhx();
       }
       public void unarx(string name, object value) {
           yrras();
           builder.Append(name);
           builder.Append('=');
           // A null value is replaced by the {NULL} text before formatting, matching ozszg.
           xajho.asood(builder, value ?? NullText);
       }
       public void ogxta(string name, object value) {
           unarx(name, value);
           kixhx();
       }
       public void zoshq(string name, supgy<byte> data, slcci mode) {
           hwswl(name, data, mode, true);
       }
       public void hwswl(string name, supgy<byte> data, slcci mode, bool writeIndent) {
           if (writeIndent) {
               yrras();
           }
           builder.Append(name);
           builder.Append('=');
           slcci selectedMode = mode;
           switch (selectedMode) {
           // Only the byte count is written, as byte[n], never the contents.
           case slcci.nfkuv:
               builder.Append("byte[");
               xajho.asood(builder, data.gecka);
               builder.Append(']');
               return;
           case slcci.xmgck:
               // Hex pairs are dash-separated, so bytes 1 and 171 give 01-AB; an empty span gives
               // {EMPTY}.
               builder.Append(((data.ffiau) ? EmptyText : BitConverter.ToString(data.ayntb, data.mlwpx, data.gecka)));
               return;
           case slcci.csyxf:
               builder.Append(((data.ffiau) ? EmptyText : Convert.ToBase64String(data.ayntb, data.mlwpx, data.gecka)));
               return;
           case slcci.fzasl:
               builder.Append(((data.ffiau) ? EmptyText : Encoding.UTF8.GetString(data.ayntb, data.mlwpx, data.gecka)));
               return;
           // ngjug and any other value are rejected.
           default:
               throw new ArgumentException("mode");
           }
       }
       public void lfyds(string name, supgy<byte> data, slcci mode) {
           anrwh(name, data, mode, true);
       }
       public void anrwh(string name, supgy<byte> data, slcci mode, bool writeIndent) {
           hwswl(name, data, mode, writeIndent);
           kixhx();
       }
       public void mehrn<T>(string name, IEnumerable<T> items) {
           igjpg<T>(name, items, FormatItem);
       }
       public void igjpg<T>(string name, IEnumerable<T> items, Func<T, string> format) {
           yrras();
           builder.Append(name);
           builder.Append("=<");
           bool first = true;
           // Items are comma-separated on one line; an empty sequence gives name=<>.
           foreach (T item in items) {
               if (first) {
                   first = false;
               } else {
                   builder.Append(", ");
               }
               builder.Append(format.Invoke(item));
           }
           builder.Append(">\n");
       }
       public void tsdzi<T>(string name, IEnumerable<T> items, Action<T> writeItem) {
           yrras();
           builder.Append(name);
           builder.Append('=');
           // items is enumerated once here to test for emptiness and again below when it is not
           // empty.
           bool isEmpty = !items.GetEnumerator().MoveNext();
           if (isEmpty) {
               builder.Append(EmptyText);
               builder.Append('\n');
               return;
           }
           builder.Append("<\n");
           rkeuy();
           foreach (T item in items) {
               // The indent is written before each item, so writeItem should end its output with a
               // newline for the next item to start on a fresh line.
               yrras();
               writeItem.Invoke(item);
           }
           fvjvr();
           yrras();
           builder.Append(">\n");
       }
       /// <summary>
       /// Opens an inline block, name&lt;, with no newline or indent; chesz closes it with &gt;.
       /// </summary>
       public void xxsll(string name) {
           builder.Append(name);
           builder.Append('<');
       }
       public nbllp chesz() {
           builder.Append(">\n");
           return this;
       }
       public void oeadh(string name) {
           builder.Append(name);
           builder.Append("<\n");
           rkeuy();
       }
       /// <summary>
       /// Un-indents before writing the closing &gt; so that it lines up with the line that opened
       /// the block, then returns this for chaining.
       /// </summary>
       public nbllp rypfb() {
           fvjvr();
           yrras();
           builder.Append(">\n");
           return this;
       }
       public void rkeuy() {
           indent += IndentUnit;
       }
       public void fvjvr() {
           // Stops at the base indent: with base 2, an indent of 6 becomes 4, but an indent of 2
           // stays 2.
           if (indent.Length <= baseIndentLength) {
               return;
           }
           indent = indent.Substring(0, indent.Length - 2);
       }
       public override string ToString() {
           // A single trailing newline is cut, so a dump ending in >\n is returned without it.
           if (builder.Length > 0 && builder[builder.Length - 1] == '\n') {
               return builder.ToString(0, builder.Length - 1);
           }
           return ((object)builder).ToString();
       }
       private static string FormatItem<T>(T item) {
           return item.ToString();
       }
       public enum slcci {
           ngjug,
           nfkuv,
           xmgck,
           csyxf,
           fzasl,
       }
   }
}
