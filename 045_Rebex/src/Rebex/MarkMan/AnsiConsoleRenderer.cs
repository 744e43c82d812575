/*
 * Renders a parsed Markdig document to a Spectre.Console console as indented, word-wrapped, styled
 * text. Block renderers registered in the constructor call back into the public helpers here: they
 * push indents, list levels and styles through disposables, then emit text through WriteInline and
 * the writers beneath it. Those writers share the column counter _left with Newline and
 * EnsureIndent, which are the only places that write to the console.
 */
using System;
using System.Collections.Generic;
using Markdig.Helpers;
using Markdig.Renderers;
using Markdig.Syntax;
using Markdig.Syntax.Inlines;
using Spectre.Console;

namespace Rebex.MarkMan;

internal class AnsiConsoleRenderer : RendererBase
{
    /// <summary>
    /// Absolute indent columns: a push replaces the outer value rather than adding to it, and the
    /// seeded 0 keeps Peek from hitting an empty stack while pops match pushes.
    /// </summary>
    private readonly Stack<int> _indents = new(new[] { 0 });
    /// <summary>
    /// Active styles, enumerated newest first when text is written.
    /// </summary>
    private readonly Stack<IStyle?> _styles = new();
    /// <summary>
    /// Characters already written on the current line; Newline resets it to 0.
    /// </summary>
    private int _left;
    private int _listLevel;

    internal AnsiConsoleRenderer(IAnsiConsole console)
    {
        Console = console;
        ObjectRenderers.Add(new CodeBlockRenderer());
        ObjectRenderers.Add(new ListRenderer());
        ObjectRenderers.Add(new HeadingBlockRenderer());
        ObjectRenderers.Add(new ParagraphBlockRenderer());
        ObjectRenderers.Add(new MarkdownDocumentRenderer());
    }

    /// <summary>
    /// Columns left on this line, keeping the last column free. Example: width 80, indent 6 and
    /// nothing written yet gives 80 - 6 - 1 = 73.
    /// </summary>
    private int AvailableWidth => ConsoleWidth - Math.Max(_left, CurrentIndent) - 1;

    public IAnsiConsole Console { get; }

    private int ConsoleWidth => Console.Profile.Width;

    /// <summary>
    /// Each list level beyond the first adds 4 columns: indent 6 inside a second-level list gives 6
    /// + 4 = 10.
    /// </summary>
    private int CurrentIndent => _indents.Peek() + Math.Max(_listLevel - 1, 0) * 4;

    private int FullLineWidth => ConsoleWidth - CurrentIndent - 1;

    public IDisposable PushIndent(int count) => new StackDisposable<int>(_indents, count);

    /// <summary>
    /// Null styles are dropped, so callers can pass a conditional style.
    /// </summary>
    public IDisposable PushStyle(params IStyle?[] styles) => new StackDisposable<IStyle?>(_styles, styles);

    public IDisposable PushListLevel()
    {
        _listLevel++;

        return new DelegateDisposable(() => _listLevel--);
    }

    /// <summary>
    /// Ends any partly written line, then writes one blank line; on an empty line only the blank
    /// line is added.
    /// </summary>
    public void EnsureEmptyLine()
    {
        EnsureNewline();
        Newline();
    }

    public void EnsureNewline()
    {
        if (_left != 0)
        {
            Newline();
        }
    }

    /// <summary>
    /// Pads with spaces up to CurrentIndent and does nothing once the line is at or past it, so it
    /// can run before every fragment.
    /// </summary>
    private void EnsureIndent()
    {
        var padding = CurrentIndent - _left;

        while (padding-- > 0)
        {
            _left++;
            Console.Write(" ");
        }
    }

    public void Newline()
    {
        Console.WriteLine();
        _left = 0;
    }

    public override object? Render(MarkdownObject markdownObject)
    {
        Write(markdownObject);

        return null;
    }

    private void WriteInlines(IEnumerable<MarkdownObject> inlines)
    {
        foreach (var inline in inlines)
        {
            WriteInline((Inline)inline);
        }
    }

    /// <summary>
    /// Maps each inline kind to output; styles pushed here stack on the enclosing ones and are
    /// popped when the using block ends. Unhandled inline types throw NotSupportedException.
    /// </summary>
    public void WriteInline(Inline inline)
    {
        switch (inline)
        {
            case HtmlEntityInline entity:
                WriteStylizedWithLineBreaks(entity.Transcoded.ToString());
                break;
            case LinkInline link:
                using (PushStyle(new ForegroundColorStyle(ConsoleColor.Cyan), new UnderscoreStyle()))
                {
                    WriteInlines(link);
                }

                break;
            case LiteralInline literal:
                WriteStylizedWithLineBreaks(literal.Content.ToString());
                break;
            case LineBreakInline:
                Newline();
                break;
            case EmphasisInline emphasis:
                using (PushStyle(new UnderscoreStyle()))
                {
                    // Two or more delimiters add yellow on top of the underline.
                    if (emphasis.DelimiterCount >= 2)
                    {
                        using (PushStyle(new ForegroundColorStyle(ConsoleColor.Yellow)))
                        {
                            WriteInlines(emphasis);
                        }
                    }
                    else
                    {
                        WriteInlines(emphasis);
                    }
                }

                break;
            case ContainerInline container:
                WriteInlines(container);
                break;
            case CodeInline code:
                using (PushStyle(new ForegroundColorStyle(ConsoleColor.White)))
                {
                    WriteStylizedWithLineBreaks(code.Content);
                }
                break;
            case AutolinkInline autolink:
                using (PushStyle(new ForegroundColorStyle(ConsoleColor.Cyan), new UnderscoreStyle()))
                {
                    WriteStylizedWithLineBreaks(autolink.Url);
                }
                break;
            case HtmlInline html:
                WriteStylizedWithLineBreaks(html.Tag);
                break;
            default:
                throw new NotSupportedException(inline.GetType().Name);
        }
    }

    /// <summary>
    /// Scans backwards from index maxWidth - 1, so s must be longer than maxWidth; returns -1 when
    /// no whitespace is found or maxWidth is not positive.
    /// </summary>
    private static int GetLastWhitespacePosition(ReadOnlySpan<char> s, int maxWidth)
    {
        for (var i = maxWidth - 1; i >= 0; i--)
        {
            var c = s[i];

            if (char.IsWhiteSpace(c))
            {
                return i;
            }
        }

        return -1;
    }

    /// <summary>
    /// Finds the longest prefix that ends before whitespace and fits in maxWidth, the room left on
    /// this line. If there is none, it tries one full line width, then widens by a full line at a
    /// time, so an unbreakable word comes back whole. Example: maxWidth 10, "hello wonderful
    /// world": the last space among the first 10 chars is at index 5, so "hello" is returned.
    /// </summary>
    private static ReadOnlySpan<char> SplitString(int maxWidth, int nextMaxWidth, ReadOnlySpan<char> s)
    {
        if (s.Length <= maxWidth)
        {
            return s;
        }

        var position = GetLastWhitespacePosition(s, maxWidth);

        if (position != -1)
        {
            return s[..position];
        }

        // The whole text fits on a fresh line and is returned even though it exceeds maxWidth; the
        // caller then starts a new line.
        if (s.Length <= nextMaxWidth)
        {
            return s;
        }

        position = GetLastWhitespacePosition(s, nextMaxWidth);

        if (position != -1)
        {
            return s[..position];
        }

        maxWidth += nextMaxWidth;

        while (true)
        {
            if (s.Length <= maxWidth)
            {
                return s;
            }

            position = GetLastWhitespacePosition(s, maxWidth);

            if (position != -1)
            {
                return s[..position];
            }

            maxWidth += nextMaxWidth;
        }
    }

    /// <summary>
    /// Advances tail past the head and any whitespace after it, so the next line does not begin
    /// with a space; in the example, tail becomes "wonderful world".
    /// </summary>
    static ReadOnlySpan<char> SplitStringRefTail(int availableWidth, int maxTheorAvailableString, ref ReadOnlySpan<char> tail)
    {
        var head = SplitString(availableWidth, maxTheorAvailableString, tail);

        var whitespaceAfter = head.Length;

        while (whitespaceAfter < tail.Length && tail[whitespaceAfter].IsWhitespace())
        { 
            whitespaceAfter++;
        }

        tail = tail[whitespaceAfter..];

        return head;
    }

    private void WriteStylizedWithLineBreaks(ReadOnlySpan<char> s)
    {
        while (true)
        {
            if (s.Length == 0)
                break;

            var availableString = SplitStringRefTail(AvailableWidth, FullLineWidth, ref s);

            // An empty head means the text begins with whitespace at the break point; that
            // whitespace is already consumed, so the line is broken there and the rest follows.
            if (availableString.Length == 0)
            {
                EnsureNewline();
                continue;
            }

            // A head wider than the rest of this line came from a wider fallback in SplitString,
            // so it goes on a fresh line.
            if (availableString.Length > AvailableWidth)
            {
                Newline();
                WriteStylizedNoLineBreaks(availableString);
            }
            else
            {
                WriteStylizedNoLineBreaks(availableString);
            }

            if (s.Length > 0)
            {
                Newline();
            }
        }
    }

    /// <summary>
    /// Writes one fragment without wrapping. The first color found wins, and since the stack
    /// enumerates newest first, an inner color overrides an outer one; underline and upper case
    /// apply if any pushed style asks for them.
    /// </summary>
    public void WriteStylizedNoLineBreaks(ReadOnlySpan<char> cs)
    {
        var text = cs.ToString().EscapeMarkup();
        var textLength = cs.Length; // measure before formatting

        Color? fgColor = null;
        var decoration = Decoration.None;

        foreach (var style in _styles)
        {
            switch (style)
            {
                case CapitalizeStyle:
                    text = text.ToUpperInvariant();
                    break;

                case UnderscoreStyle:
                    decoration |= Decoration.Underline;
                    break;

                case ForegroundColorStyle { Color: var color }:
                    fgColor ??= color;
                    break;
            }
        }

        EnsureIndent();

        var markupStyle = new Style(fgColor, decoration: decoration);
        var markup = new Markup(text, markupStyle);
        Console.Write(markup);

        _left += textLength;
    }
}
