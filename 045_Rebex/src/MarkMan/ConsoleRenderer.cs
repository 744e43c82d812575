/*
 * A Markdig renderer that writes a parsed Markdown tree to a Spectre console with word wrapping,
 * indentation and styles. The block renderers registered in the constructor call back into it.
 * They push indent and style scopes onto two stacks, and those are popped when the returned
 * IDisposable is disposed, so nested scopes must close in reverse order. Inline text goes through
 * WriteInline and then WriteWrapped, which splits it into pieces that fit the console width.
 * WriteText then merges the style stack into one Spectre style. The column field is the shared
 * cursor that EnsureNewLine, WriteIndent and the wrapping all depend on.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Markdig;
using Markdig.Extensions.Yaml;
using Markdig.Helpers;
using Markdig.Renderers;
using Markdig.Syntax;
using Markdig.Syntax.Inlines;
using Spectre.Console;
using Spectre.Console.Rendering;

using static System.Linq.Enumerable;

namespace MarkMan
{
	internal class ConsoleRenderer : RendererBase
	{
		/// <summary>
		/// Characters written on the current output line, indent spaces included; NewLine resets it
		/// to 0.
		/// </summary>
		private int column;
		/// <summary>
		/// List nesting depth, raised by EnterList and lowered when that scope is disposed.
		/// </summary>
		private int listDepth;

		private readonly IAnsiConsole console;

		/// <summary>
		/// Seeded with 0, so Peek always has a base indent even outside any PushIndent scope.
		/// </summary>
		private readonly Stack<int> indentStack = new Stack<int>(new[] { 0 });
		private readonly Stack<scucg> styleStack = new Stack<scucg>();

		internal ConsoleRenderer(IAnsiConsole console)
		{
			this.console = console;

			ObjectRenderers.Add(new CodeBlockRenderer());
			ObjectRenderers.Add(new ListRenderer());
			ObjectRenderers.Add(new HeadingRenderer());
			ObjectRenderers.Add(new ParagraphRenderer());
			ObjectRenderers.Add(new DocumentRenderer());
		}

		/// <summary>
		/// Columns left on this line, counted from whichever is further right, the cursor or the
		/// indent, with one column held back; width 80, indent 6 and column 20 give 59.
		/// </summary>
		private int RemainingWidth => ConsoleWidth - Math.Max(column, Indent) - 1;

		public IAnsiConsole Output => console;

		private int ConsoleWidth => Output.Profile.Width;

		/// <summary>
		/// Each list level past the first adds four columns; a base of 6 with listDepth 3 gives 14.
		/// </summary>
		private int Indent => indentStack.Peek() + Math.Max(listDepth - 1, 0) * 4;

		private int AvailableWidth => ConsoleWidth - Indent - 1;

		public IDisposable PushIndent(int indent)
		{
			return new StackScope<int>(indentStack, indent);
		}

		public IDisposable PushStyle(params scucg[] styles)
		{
			return new StackScope<scucg>(styleStack, styles);
		}

		public IDisposable EnterList()
		{
			listDepth++;
			return new DisposeAction(LeaveList);
		}

		public void WriteBlankLine()
		{
			EnsureNewLine();
			NewLine();
		}

		public void EnsureNewLine()
		{
			if (column != 0)
				NewLine();
		}

		private void WriteIndent()
		{
			// Pads only up to the indent; if column is already past it, count is negative and
			// nothing is written.
			var count = Indent - column;
			while (count-- > 0)
			{
				column++;
				Output.Write(" ");
			}
		}

		public void NewLine()
		{
			Output.WriteLine();
			column = 0;
		}

		public override object Render(MarkdownObject markdownObject)
		{
			Write(markdownObject);
			return default;
		}

		private void WriteInlines(IEnumerable<MarkdownObject> inlines)
		{
			foreach (var inline in inlines)
				WriteInline((Inline)inline);
		}

		public void WriteInline(Inline inline)
		{
			switch (inline)
			{
				case HtmlEntityInline entity:
					WriteWrapped(entity.Transcoded.ToString().AsSpan());
					break;
				// The link text is written, not its URL, in cyan and underlined.
				case LinkInline link:
					using (PushStyle(new ColorStyle(Color.FromConsoleColor(ConsoleColor.Cyan)), new UnderlineStyle()))
						WriteInlines(link);
					break;
				case LiteralInline literal:
					WriteWrapped(literal.Content.ToString().AsSpan());
					break;
				case LineBreakInline:
					NewLine();
					break;
				// Every emphasis is underlined; two or more delimiters, as in **bold**, also make
				// it yellow.
				case EmphasisInline emphasis:
					using (PushStyle(new UnderlineStyle()))
						if (emphasis.DelimiterCount >= 2)
						{
							using (PushStyle(new ColorStyle(Color.FromConsoleColor(ConsoleColor.Yellow))))
								WriteInlines(emphasis);
						}
						else
							WriteInlines(emphasis);

					break;
				case ContainerInline container:
					WriteInlines(container);
					break;
				case CodeInline code:
					using (PushStyle(new ColorStyle(Color.FromConsoleColor(ConsoleColor.White))))
						WriteWrapped(code.Content.AsSpan());
					break;
				case AutolinkInline autolink:
					using (PushStyle(new ColorStyle(Color.FromConsoleColor(ConsoleColor.Cyan)), new UnderlineStyle()))
						WriteWrapped(autolink.Url.AsSpan());
					break;
				case HtmlInline html:
					WriteWrapped(html.Tag.AsSpan());
					break;
				default:
					throw new NotSupportedException(inline.GetType().Name);
			}
		}

		private static int LastWhitespaceIndex(ReadOnlySpan<char> text, int limit)
		{
			for (var i = limit - 1; i >= 0; i--)
			{
				if (Char.IsWhiteSpace(text[i]))
					return i;
			}

			return -1;
		}

		/// <summary>
		/// Returns the longest prefix that ends before whitespace within firstWidth, then within
		/// one full width, then within ever wider multiples, so an unbreakable word is never split;
		/// for firstWidth 5, width 10 and "abcdefgh ij", it returns "abcdefgh".
		/// </summary>
		private static ReadOnlySpan<char> FindLine(int firstWidth, int width, ReadOnlySpan<char> text)
		{
			if (text.Length <= firstWidth)
				return text;

			var index = LastWhitespaceIndex(text, firstWidth);
			if (index != -1)
				return text.Slice(0, index);
			if (text.Length <= width)
				return text;
			index = LastWhitespaceIndex(text, width);
			if (index != -1)
				return text.Slice(0, index);

			firstWidth += width;
			while (true)
			{
				if (text.Length <= firstWidth)
					return text;

				index = LastWhitespaceIndex(text, firstWidth);
				if (index != -1)
					return text.Slice(0, index);

				firstWidth += width;
			}
		}

		/// <summary>
		/// Cuts the found line off text and skips the whitespace after it, so the next piece never
		/// starts with spaces.
		/// </summary>
		private static ReadOnlySpan<char> TakeLine(int firstWidth, int width, ref ReadOnlySpan<char> text)
		{
			var sliceSpan = FindLine(firstWidth, width, text);
			var next = sliceSpan.Length;
			while (next < text.Length && text[next].IsWhitespace())
				next++;

			text = text.Slice(next);
			return sliceSpan;
		}

		private void WriteWrapped(ReadOnlySpan<char> text)
		{
			if (text.Length == 0)
				return;

			// The first piece must fit in what is left of the current line; later pieces get a
			// full line.
			var sliceSpan = TakeLine(RemainingWidth, AvailableWidth, ref text);
			if (sliceSpan.Length == 0)
			{
				// The break fell on leading whitespace, so the next word starts on a fresh line.
				if (text.Length > 0)
					EnsureNewLine();
				WriteWrapped(text);
				return;
			}

			// A piece found with the full-line width may not fit after the cursor, so it starts a
			// fresh line.
			if (sliceSpan.Length > RemainingWidth)
			{
				NewLine();
				WriteText(sliceSpan);
			}
			else
			{
				WriteText(sliceSpan);
			}

			// A newline follows only when text remains, so a short run leaves the cursor mid-line
			// for the next inline.
			if (text.Length > 0)
				NewLine();

			WriteWrapped(text);
		}

		public void WriteText(ReadOnlySpan<char> value)
		{
			// The text is escaped so brackets are not read as Spectre tags, while length comes
			// from the raw text so column counts visible characters.
			var text = value.ToString().EscapeMarkup();
			var length = value.Length;
			Color? color = default;
			var decoration = Decoration.None;
			// A stack enumerates from the most recent push, so ??= keeps the innermost colour,
			// while underline and uppercase apply if any open scope set them.
			foreach (var style in styleStack)
			{
				switch (style)
				{
					case UppercaseStyle _:
						text = text.ToUpperInvariant();
						break;
					case UnderlineStyle _:
						decoration |= Decoration.Underline;
						break;
					case ColorStyle colorStyle:
						color ??= colorStyle.Color;
						break;
				}
			}

			WriteIndent();
			{
				var style = new Style(foreground: color, decoration: decoration);
				var markup = new Markup(text, style);

				Output.Write(markup);
				column += length;
			}
		}

		private void LeaveList()
		{
			listDepth--;
		}
	}
}
