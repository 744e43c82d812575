/*
 * Lays Markdown out as fixed-width rows of styled cells. RenderDocument parses the text with
 * Markdig, and the registered block renderers call back into this class, pushing indents, list
 * levels and styles inside using blocks. Inline content is first flattened to cells, with styles
 * baked in from the stack at that moment. It is then split at hard breaks and whitespace and
 * word-wrapped into the CharBuffer at the current indent.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Markdig;
using Markdig.Helpers;
using Markdig.Parsers;
using Markdig.Renderers;
using Markdig.Syntax;
using Markdig.Syntax.Inlines;
using Rebex.MarkMan.Styles;

namespace Rebex.MarkMan.Renderers
{
	public class BufferRenderer : RendererBase
	{
		private readonly CharBuffer _buf = new CharBuffer();

		private BufferRenderer(int width)
		{
			Width = width;
			ObjectRenderers.Add(new CodeBlockRenderer(this));
			ObjectRenderers.Add(new ListRenderer(this));
			ObjectRenderers.Add(new HeadingObjectRenderer(this));
			ObjectRenderers.Add(new ParagraphBlockRenderer(this));
			// This base gray style is never popped, so every cell gets a color even when no other
			// style is active.
			PushStyle(new ForegroundColorStyle(ConsoleColor.Gray));
		}

		public int ListLevel { get; set; }

		public Stack<IStyle> Styles { get; } = new Stack<IStyle>();
		public Stack<int> Indents { get; } = new Stack<int>(new[] { 0 });

		public IDisposable PushIndent(int count)
			=> StackDisposable.Create(Indents, count);

		public IDisposable PushStyle(params IStyle[] styles)
			=> StackDisposable.Create(Styles, styles);

		public IDisposable PushListLevel()
		{
			ListLevel++;
			return new StackDisposable(() => ListLevel--);
		}

		public int Width { get; }
		
		public int AvailableWidth => Width - _buf.LineLength;

		/// <summary>
		/// Block indent plus four columns for each list level beyond the first; e.g. a paragraph
		/// (6) in a nested list at level 2 gives 6 + 4 = 10.
		/// </summary>
		public int CurrentIndent => Indents.Peek() + Math.Max(ListLevel - 1, 0) * 4;

		public int NextLineAvailableWidth => Width - CurrentIndent;

		public IReadOnlyList<CharInfo[]> GetLines()
			=> _buf.GetLines();

		public override object Render(MarkdownObject markdownObject)
		{
			Write(markdownObject);
			return null;
		}

		public static IReadOnlyList<CharInfo[]> RenderDocument(string document)
		{
			int width;
			try
			{
				// One column of the window is left free. If reading the width throws IOException,
				// the width is made so large that words never wrap.
				width = Console.WindowWidth - 1;
			}
			catch (IOException)
			{
				width = int.MaxValue - 1;
			}

			var markdownObject = MarkdownParser.Parse(document);

			var r = new BufferRenderer(width);
			r.Render(markdownObject);
			return r.GetLines();
		}

		/// <summary>
		/// Stack enumeration runs from the latest push down, so only the innermost style of each
		/// type is kept. Inside a link, cyan beats the base gray, while underscore, being another
		/// type, still applies.
		/// </summary>
		private IList<IStyle> GetEffectiveStyles()
		{
			var effectiveStyles = new List<IStyle>();
			foreach (var style in Styles)
				if (!effectiveStyles.Any(i => i.GetType() == style.GetType()))
					effectiveStyles.Add(style);
			return effectiveStyles;
		}

		private CharInfo StylizeChar(char c)
		{
			CharInfo ci = new CharInfo(c, 0);
			foreach (var style in GetEffectiveStyles())
				ci = style.Apply(ci);
			return ci;
		}

		
		public void RenderEmptyLine()
		{
			_buf.EnsureEmptyLine();
		}

		/// <summary>
		/// Chooses a case by the run's length L against the room R left on the line. L &lt; R
		/// writes the run plus a space; L == R fills the line with no space; a run that fits a
		/// fresh indented line wraps first; a longer run is split at R and the rest recurses. E.g.
		/// width 80, 75 used, indent 6: a 100-cell run is written as 5, then 74, then 21 cells.
		/// </summary>
		private void RenderWord(Span<CharInfo> word)
		{
			if (word.Length == 0)
				return;
			else if (word.Length < AvailableWidth)
			{
				_buf.Write(word);
				_buf.WriteSpace();
				return;
			}
			else if (word.Length == AvailableWidth)
			{
				_buf.Write(word);
				return;
			}
			else if (word.Length <= NextLineAvailableWidth)
			{
				_buf.EndLine();
				_buf.WriteSpaces(CurrentIndent);
				RenderWord(word);
			}
			else
			{
				int count = AvailableWidth;
				_buf.Write(word.Slice(0, count));
				_buf.EndLine();
				_buf.WriteSpaces(CurrentIndent);
				RenderWord(word.Slice(count));
			}
		}

		private void RenderInline(StringLine inline)
		{
			// Code lines arrive here as a single run, so their inner spacing is kept and a long
			// line is cut only where the width runs out.
			var chars = Stylize(inline.Slice);
			RenderWord(chars);
		}

		private void RenderInline(Inline inline)
		{
			var inlines = InlineToCharInfos(inline).ToArray();
			// A hard line break, kept as a newline character, ends the line at its position.
			int start = 0;
			// The loop runs one past the end so the segment after the last newline is flushed too;
			// e.g. "ab\ncd" yields segments [0,2) and [3,5), and the second starts on a new
			// indented line.
			for (int i = 0; i <= inlines.Length; i++)
			{
				if (i < inlines.Length && inlines[i].Char.UnicodeChar != '\n')
					continue;
				if (start > 0)
				{
					_buf.EndLine();
					_buf.WriteSpaces(CurrentIndent);
				}
				foreach (var word in Wordize(new ArraySegment<CharInfo>(inlines, start, i - start)))
				{
					RenderWord (word);
				}
				start = i + 1;
			}
		}

		public void RenderInlineBlock(Inline inline)
		{
			// The current line is ended even when it is empty, so a block that opens on an empty
			// line leaves a blank row above it.
			_buf.EndLine();
			_buf.WriteSpaces(CurrentIndent);
			RenderInline(inline);
		}

		public void RenderInlineBlock(StringLine line)
		{
			if (line.Slice.IsEmpty)
			{
				RenderEmptyLine();
				return;
			}
			// Each code line starts a line of its own; an empty current line is reused, so no
			// extra blank line is added.
			if (_buf.LineLength != 0)
				_buf.EndLine();
			_buf.WriteSpaces(CurrentIndent);
			RenderInline(line);
		}



		/// <summary>
		/// Drops every whitespace run and returns words as slices over the same array. RenderWord
		/// then puts back one space after each word, so "a   b" prints as "a b".
		/// </summary>
		private IReadOnlyCollection<ArraySegment<CharInfo>> Wordize(ArraySegment<CharInfo> chars)
		{
			var col = new List<ArraySegment<CharInfo>>();
			int i = 0;

			bool isWhiteSpace()
				=> char.IsWhiteSpace(chars[i].Char.UnicodeChar);

			while (i < chars.Count)
			{
				while (i < chars.Count && isWhiteSpace())
					i++;

				int beginIndex = i;

				while (i < chars.Count && !isWhiteSpace())
					i++;

				if (i > beginIndex)
					col.Add(chars.Slice(beginIndex, i - beginIndex));
			}
			return col.AsReadOnly();
		}

		private void InlineDescendantsToCharInfos(IEnumerable<MarkdownObject> inlines, List<CharInfo> list)
		{
			foreach (var inline in inlines)
				InlineToCharInfos((Inline)inline, list);
		}

		private void InlineToCharInfos(Inline inline, List<CharInfo> result)
		{
			switch (inline)
			{
			case HtmlEntityInline hei:
				result.AddRange(Stylize(hei.Transcoded));
				break;

			case LinkInline li:
				// Link text is cyan and underscored; the link target itself is not printed.
				using (PushStyle(new ForegroundColorStyle(ConsoleColor.Cyan), new UnderscoreStyle()))
					InlineDescendantsToCharInfos(li, result);
				break;

			case LiteralInline li:
				result.AddRange(Stylize(li.Content));
				break;

			// Line breaks are collected in order with the surrounding text: a soft one as a space,
			// which then wraps to the width, a hard one as a newline that ends the line there.
			case LineBreakInline lbi:
				result.Add(StylizeChar(lbi.IsHard ? '\n' : ' '));
				break;

			case EmphasisInline ei:
				using (PushStyle(new UnderscoreStyle()))
				{
					if (ei.IsDouble)
					{
						using (PushStyle(new ForegroundColorStyle(ConsoleColor.Yellow)))
							InlineDescendantsToCharInfos(ei, result);
					}
					else
					{
						InlineDescendantsToCharInfos(ei, result);
					}
				}
				break;

			case ContainerInline ci:
				InlineDescendantsToCharInfos(ci, result);
				break;

			case CodeInline ci:
				using (PushStyle(new ForegroundColorStyle(ConsoleColor.White)))
					result.AddRange(Stylize(ci.Content));
				break;

			case AutolinkInline ai:
				using (PushStyle(new ForegroundColorStyle(ConsoleColor.Cyan), new UnderscoreStyle()))
					result.AddRange(Stylize(ai.Url));
				break;

			case HtmlInline hi:
				result.AddRange(Stylize(hi.Tag));
				break;

			default:
				// Any other inline kind stops rendering with its type name.
				throw new NotSupportedException(inline.GetType().Name);
			}
		}

		private IList<CharInfo> InlineToCharInfos(Inline inline)
		{
			var result = new List<CharInfo>();
			InlineToCharInfos(inline, result);
			return result;
		}

		private CharInfo[] Stylize(StringSlice slice)
		{
			try
			{
				// If reading the first character throws NullReferenceException, the slice has no
				// backing text and yields no cells.
				_ = slice[0];
			}
			catch (NullReferenceException)
			{
				return Array.Empty<CharInfo>();
			}

			var result = new CharInfo[slice.Length];
			// Start and End are inclusive, so a slice from 4 to 6 fills cells 0 to 2 of a
			// three-cell array.
			for (int i = slice.Start; i <= slice.End; i++)
			{
				result[i - slice.Start] = StylizeChar(slice[i]);
			}

			return result;
		}

		private IEnumerable<CharInfo> Stylize(string s)
			=> s.Select(c => StylizeChar(c));
	}
}
