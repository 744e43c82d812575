using System;
using System.Text;
using Rebex;

namespace przdo
{
	/// <summary>
	/// Text document constructor.
	/// </summary>
	internal class pvztf
	{
		/// <summary>
		/// Represents "null" values.
		/// </summary>
		private const string NullText = "{NULL}";

		/// <summary>
		/// Represents "empty" values.
		/// </summary>
		private const string EmptyText = "{EMPTY}";

		/// <summary>
		/// One indentation step; its length must match IndentSize because otnbh strips IndentSize
		/// characters per step.
		/// </summary>
		private static readonly string indentUnit = new string(' ', 2);

		/// <summary>
		/// Initial capacity of the internal StringBuilder (in number of characters).
		/// </summary>
		private const int InitialCapacity = 128;

		/// <summary>
		/// Indentation step (in number of spaces).
		/// </summary>
		private const int IndentSize = 2;

		private readonly StringBuilder builder;
		private readonly int baseIndent;
		private string currentIndent;

		/// <summary>
		/// Creates a new TextDocument instance and set indentation to 1 level.
		/// </summary>
		public pvztf() : this(1) { }

		/// <summary>
		/// Creates a new TextDocument instance.
		/// </summary>
		/// <param name="indentLevel">Indentation level.</param>
		public pvztf(int indentLevel)
		{
			// A negative level would give a negative baseIndent and a negative string length
			// below.
			if (indentLevel < 0) throw khwxb.sirmd(gp.he(59541), indentLevel, gp.he(59626));

			builder = new StringBuilder(InitialCapacity);
			// Base indent in spaces, e.g. level 3 gives 6 spaces; otnbh never drops below this.
			baseIndent = indentLevel * IndentSize;
			currentIndent = (indentLevel == 0)
				? string.Empty
				: new string(' ', baseIndent);
		}

		/// <summary>
		/// Writes current indentation level to the document.
		/// </summary>
		public void nartf()
		{
			builder.Append(currentIndent);
		}

		/// <summary>
		/// Writes line break to the document.
		/// </summary>
		public void auohk()
		{
			builder.Append('\n');
		}

		/// <summary>
		/// Writes the specified object to the document.
		/// </summary>
		/// <param name="value">Object to write.</param>
		public void fpnlt(object value)
		{
			// Null gets a fixed placeholder so the dump never shows a blank value.
			if (value is null)
				builder.Append(gp.he(59584));
			else
				xfhbf.hmsxi(builder, value);
		}

		/// <summary>
		/// Writes current indentation level and then writes the specified object to the document.
		/// </summary>
		/// <param name="value">Object to write.</param>
		public void aogfh(object value)
		{
			nartf();
			fpnlt(value);
		}

		/// <summary>
		/// Writes current indentation level and then writes the specified object to the document and the line break.
		/// </summary>
		/// <param name="value">Object to write.</param>
		public void giras(object value)
		{
			aogfh(value);
			auohk();
		}

		/// <summary>
		/// Writes current indentation level and then writes name of a property and value to the document.
		/// </summary>
		/// <param name="name">Name of a property.</param>
		/// <param name="value">Value of a property.</param>
		public void pfhuq(string name, object value)
		{
			nartf();
			builder.Append(name);
			builder.Append('=');
			// Null values are swapped for the same placeholder fpnlt writes, so both paths render
			// null the same way.
			xfhbf.hmsxi(builder, value ?? gp.he(59584));
		}

		/// <summary>
		/// Writes current indentation level and then writes name of a property and value to the document and the line break.
		/// </summary>
		/// <param name="name">Name of a property.</param>
		/// <param name="value">Value of a property.</param>
		public void fnxgk(string name, object value)
		{
			pfhuq(name, value);
			auohk();
		}

		/// <summary>
		/// Writes name of a property and value to the document.
		/// </summary>
		/// <param name="name">Name of a property.</param>
		/// <param name="value">Value of a property.</param>
		/// <param name="valueType">Determines how is the buffer converted to string.</param>
		public void taqer(string name, ArrayView<byte> value, twbti valueType)
		{
			nwknx(name, value, valueType, true);
		}

		/// <summary>
		/// Writes name of a property and value to the document.
		/// </summary>
		/// <param name="name">Name of a property.</param>
		/// <param name="value">Value of a property.</param>
		/// <param name="valueType">Determines how is the buffer converted to string.</param>
		/// <param name="appendLength">Determines whether the current indentation level is written first.</param>
		public void nwknx(string name, ArrayView<byte> value, twbti valueType, bool appendLength)
		{
			// The parameter named appendLength only controls whether indentation is written first;
			// it has nothing to do with length.
			if (appendLength)
				nartf();
			builder.Append(name);
			builder.Append('=');

			// Only amovb falls through to the length suffix and closing bracket; the other handled
			// kinds return right after writing the content.
			switch (valueType)
			{
				case twbti.amovb:
					builder.Append(gp.he(59615));
					break;

				case twbti.cqcuu:
					// An empty buffer prints a placeholder instead of calling the converter;
					// otherwise only the Length bytes starting at Offset are dumped.
					builder.Append(value.IsEmpty ? gp.he(59605) : BitConverter.ToString(value.Array, value.Offset, value.Length));
					return;

				case twbti.ydlur:
					builder.Append(value.IsEmpty ? gp.he(59605) : Convert.ToBase64String(value.Array, value.Offset, value.Length));
					return;

				case twbti.arzwh:
					builder.Append(value.IsEmpty ? gp.he(59605) : Encoding.UTF8.GetString(value.Array, value.Offset, value.Length));
					return;

				default:
					// wrrpj and any unlisted value end up here and throw.
					throw new ArgumentException(gp.he(59437));
			}

			// For amovb only the byte count is written, never the content, e.g. a 32-byte buffer
			// ends in 32 and the closing bracket.
			xfhbf.hmsxi(builder, value.Length);

			builder.Append(']');
		}

		/// <summary>
		/// Writes name of a property and value to the document and then writes a line break.
		/// </summary>
		/// <param name="name">Name of a property.</param>
		/// <param name="value">Value of a property.</param>
		/// <param name="valueType">Determines how is the buffer converted to string.</param>
		public void sgxlh(string name, ArrayView<byte> value, twbti valueType)
		{
			zhngd(name, value, valueType, true);
		}

		/// <summary>
		/// Writes name of a property and value to the document and then writes a line break.
		/// </summary>
		/// <param name="name">Name of a property.</param>
		/// <param name="value">Value of a property.</param>
		/// <param name="valueType">Determines how is the buffer converted to string.</param>
		/// <param name="appendLength">Determines whether the current indentation level is written first.</param>
		public void zhngd(string name, ArrayView<byte> value, twbti valueType, bool appendLength)
		{
			nwknx(name, value, valueType, appendLength);
			auohk();
		}

		/// <summary>
		/// Writes name of a list and its values to the document.
		/// </summary>
		/// <param name="name">Name of a property.</param>
		/// <param name="values">Values of a property.</param>
		public void ikpbv<T>(string name, System.Collections.Generic.IEnumerable<T> values)
		{
			// Items are rendered with ToString, so a null item throws NullReferenceException.
			xspny(name, values, item => item.ToString());
		}

		/// <summary>
		/// Writes name of a list and its values to the document.
		/// </summary>
		/// <param name="name">Name of a property.</param>
		/// <param name="values">Values of a property.</param>
		/// <param name="getName">A function to resolve name of a position in the list.</param>
		public void xspny<T>(string name, System.Collections.Generic.IEnumerable<T> values, System.Func<T, string> getName)
		{
			nartf();
			builder.Append(name);
			builder.Append(gp.he(59434));
			var first = true;
			foreach (T item in values)
			{
				if (first)
					first = false;
				else
					builder.Append(gp.he(27598));
				builder.Append(getName(item));
			}
			builder.Append(gp.he(59429));
		}

		/// <summary>
		/// Writes name of a list and its values to the document.
		/// </summary>
		/// <param name="name">Name of a property.</param>
		/// <param name="values">Values of a property.</param>
		/// <param name="print">Function to write an item into the list.</param>
		public void plknz<T>(string name, System.Collections.Generic.IEnumerable<T> values, System.Action<T> print)
		{
			nartf();
			builder.Append(name);
			builder.Append('=');

			// This probe uses a separate enumerator from the foreach below, so values must be
			// enumerable twice; a one-shot sequence would lose its first item.
			if (!values.GetEnumerator().MoveNext())
			{
				builder.Append(gp.he(59605));
				// The empty case ends the line itself, while the non-empty case ends without a
				// line break, so callers see different line endings.
				builder.Append('\n');
				return;
			}

			builder.Append(gp.he(59424));

			// Items are indented one step deeper than the list name; otnbh must run before the
			// closing marker so it lines up with the name.
			dmkhc();
			foreach (var value in values)
			{
				nartf();
				// print is responsible for its own line breaks; only the indentation is written
				// here.
				print(value);
			}

			otnbh();

			nartf();
			builder.Append(gp.he(59429));
		}

		/// <summary>
		/// Write property header followed by an angle bracket without end-of-line.
		/// </summary>
		public void bijkz(string tagName)
		{
			builder.Append(tagName);
			builder.Append('<');
		}

		/// <summary>
		/// Write end of element.
		/// </summary>
		public pvztf gauen()
		{
			builder.Append(gp.he(59429));
			return this;
		}

		/// <summary>
		/// Write name of a tag and indents its content.
		/// </summary>
		public void jalsa(string tagName)
		{
			builder.Append(tagName);
			builder.Append(gp.he(59424));

			// Must be paired with ysajr, which undoes this indent step.
			dmkhc();
		}

		/// <summary>
		/// Write end of element and return to previous level of indent.
		/// </summary>
		public pvztf ysajr()
		{
			otnbh();
			nartf();
			builder.Append(gp.he(59429));
			return this;
		}

		/// <summary>
		/// Increases indentation.
		/// </summary>
		public void dmkhc()
		{
			currentIndent += indentUnit;
		}

		/// <summary>
		/// Decreases indentation.
		/// </summary>
		public void otnbh()
		{
			// Never unindents past the constructor's base level, so extra otnbh calls do nothing
			// instead of failing.
			if (currentIndent.Length <= baseIndent) return;
			currentIndent = currentIndent.Substring(0, currentIndent.Length - IndentSize);
		}

		public override string ToString()
		{
			int n = builder.Length;
			// One trailing line break is removed so the dump can be embedded without a blank line;
			// only one is stripped.
			if (n > 0 && builder[builder.Length - 1] == '\n')
			{
				return builder.ToString(0, builder.Length - 1);
			}

			return builder.ToString();
		}

		public enum twbti
		{
			wrrpj = 0,
			amovb = 1,
			cqcuu = 2,
			ydlur = 3,
			arzwh = 4,
		}
	}
}
