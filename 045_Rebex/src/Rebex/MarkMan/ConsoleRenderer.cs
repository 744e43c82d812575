/*
 * Renders a parsed Markdown document into console character lines wrapped to the console width.
 * Block renderers registered in the constructor push indentation and accent scopes, then call
 * WriteInline or WriteLine. transcodeChild flattens inline content into accented characters; the
 * result is split at hard breaks and whitespace, and writeCharacters places it word by word into
 * the shared buffer. Accents and indentations live on stacks, so the innermost scope wins.
 * RenderMarkdown ties these steps together and returns the buffered lines.
 */
using System;
using System.Linq;

using Markdig;
using Markdig.Helpers;
using Markdig.Parsers;

using Console = System.Console;
using System.Collections.Generic;
using Markdig.Renderers;
using Markdig.Syntax;
using Markdig.Syntax.Inlines;

namespace Rebex.MarkMan
{
    public class ConsoleRenderer : RendererBase
    {
        /// <summary>
        /// Both stacks are exposed so Disposable.With can push scoped entries and pop them later.
        /// </summary>
        public Stack<IAccent> Accents => accents;
        public Stack<int> Indentations => indentations;

        private readonly Stack<IAccent> accents = new Stack<IAccent>();
        /// <summary>
        /// Seeded with 0 so Peek always has a base indentation outside any block scope.
        /// </summary>
        private readonly Stack<int> indentations = new Stack<int>(new int[] { 0 });

        private readonly CharacterBuffer buffer = new CharacterBuffer();

        private int listDepth = 0;

        public int ListDepth
        {
            get { return listDepth; }
            set { listDepth = value; }
        }

        private readonly int width;

        private ConsoleRenderer(int width)
        {
            this.width = width;

            ObjectRenderers.Add(new CodeBlockRenderer(this));
            ObjectRenderers.Add(new ListBlockRenderer(this));
            ObjectRenderers.Add(new HeadingBlockRenderer(this));
            ObjectRenderers.Add(new ParagraphBlockRenderer(this));

            // The Gray accent is pushed and never disposed. It stays at the bottom of the stack
            // and colors any text that no other color accent covers.
            With(new ColorAccent(ConsoleColor.Gray));
        }

        public IDisposable WithIndentation(int indentation)
        {
            return Disposable.With(Indentations, indentation);
        }

        public IDisposable With(params IAccent[] accents)
        {
            return Disposable.With(Accents, accents);
        }

        /// <summary>
        /// Increments the depth now; disposing the result calls endList, which decrements it.
        /// </summary>
        public IDisposable BeginList()
        {
            ListDepth++;
            return new Disposable(endList);
        }

        public int Columns => width;
        /// <summary>
        /// Counts the cells left on the current buffer line, where indentation blanks already
        /// written count as used.
        /// </summary>
        public int RemainingColumns => Columns - buffer.CurrentLineLength;
        /// <summary>
        /// The first list level adds nothing, and each deeper level adds four columns. For example,
        /// block indentation 6 at list depth 3 gives 6 + 8 = 14.
        /// </summary>
        public int Indentation => Indentations.Peek() + Math.Max(ListDepth - 1, 0) * 4;
        public int AvailableColumns => Columns - Indentation;

        public IReadOnlyList<ConsoleCharacter[]> GetLines()
        {
            return buffer.GetLines();
        }

        public override object Render(MarkdownObject markdownObject)
        {
            Write(markdownObject);
            // Output goes into the buffer, so Render returns null and results are read through
            // GetLines.
            return null;
        }

        public static IReadOnlyList<ConsoleCharacter[]> RenderMarkdown(string markdown)
        {
            int columns;

            try
            {
                // Uses one column less than the window. If reading WindowWidth throws IOException,
                // the width becomes effectively unlimited and lines never wrap.
                columns = Console.WindowWidth - 1;
            }
            catch (System.IO.IOException)
            {
                columns = int.MaxValue - 1;
            }

            var document = MarkdownParser.Parse(markdown);

            var renderer = new ConsoleRenderer(columns);

            renderer.Render(document);

            return renderer.GetLines();
        }


        /// <summary>
        /// Stack enumeration runs from top to bottom, so only the most recently pushed accent of
        /// each type is kept. An inner Cyan hides the base Gray, while an UnderlineAccent and a
        /// ColorAccent can both stay in effect.
        /// </summary>
        private IList<IAccent> getEffectiveAccents()
        {
            var accents = new List<IAccent>();

            foreach (var accent in Accents)
            {
                if (accents.Any(e => e.GetType() == accent.GetType()))
                {
                    continue;
                }

                accents.Add(accent);
            }

            return accents;
        }

        private ConsoleCharacter toConsoleCharacter(char character)
        {
            // Each character starts with attribute 0, and every effective accent transforms it in
            // turn, starting with the innermost.
            var consoleCharacter = new ConsoleCharacter(character, 0);

            foreach (var accent in getEffectiveAccents())
            {
                consoleCharacter = accent.WriteCharacter(consoleCharacter);
            }

            return consoleCharacter;
        }

        public void WriteEmptyLine()
        {
            buffer.AppendEmptyLine();
        }

        /// <summary>
        /// Places one word on the line. A word with room to spare gets a trailing separator blank,
        /// and a word that exactly fills the line gets none. A word that does not fit moves to a
        /// new indented line if it fits there. A word longer than a whole line is split at the
        /// remaining space.
        /// </summary>
        private void writeCharacters(Span<ConsoleCharacter> characters)
        {
            if (characters.Length == 0)
            {
                return;
            }

            // Example: with 80 columns and 70 used, 10 remain. A 6-character word is written plus
            // a blank, so 77 are used; a 10-character word fills the line exactly; a 12-character
            // word moves to the next line.
            if (characters.Length < RemainingColumns)
            {
                buffer.Append(characters);
                buffer.AppendBlank();
                return;
            }

            if (characters.Length == RemainingColumns)
            {
                buffer.Append(characters);
                return;
            }

            // After the wrap, RemainingColumns equals AvailableColumns, so the recursive call
            // always lands in one of the first two cases.
            if (characters.Length <= AvailableColumns)
            {
                buffer.CommitLine();
                buffer.AppendBlanks(Indentation);

                writeCharacters(characters);
                return;
            }

            // Example: with 10 columns left, a 25-character word writes 10 characters here. The
            // other 15 recurse on a fresh indented line and may split again.
            int spacesLeft = RemainingColumns;
            {
                buffer.Append(characters.Slice(0, spacesLeft));

                buffer.CommitLine();
                buffer.AppendBlanks(Indentation);

                writeCharacters(characters.Slice(spacesLeft));
                return;
            }
        }

        private void write(StringLine line)
        {
            // Code lines are not split into words: the whole line goes to writeCharacters as one
            // chunk and wraps only at the line width.
            var characters = toConsoleCharacters(line.Slice);

            writeCharacters(characters);
        }

        private void write(Inline inline)
        {
            // Newlines produced by hard breaks divide the inline into segments. The loop runs one
            // past the end so the last segment is flushed too.
            var characters = transcodeChild(inline).ToArray();

            int start = 0;
            for (int i = 0; i <= characters.Length; i++)
            {
                if (i < characters.Length && characters[i].Character.Character != '\n')
                {
                    continue;
                }

                var segment = new ArraySegment<ConsoleCharacter>(characters, start, i - start);
                foreach (var characterChunk in splitWords(segment))
                {
                    writeCharacters(characterChunk);
                }

                // Only a real newline starts a new indented line; the final segment leaves the
                // current line open for more text.
                if (i < characters.Length)
                {
                    buffer.CommitLine();
                    buffer.AppendBlanks(Indentation);
                }

                start = i + 1;
            }
        }

        public void WriteInline(Inline inline)
        {
            // The current line is committed even when it is empty, which then produces a blank
            // output line before the new content.
            this.buffer.CommitLine();
            this.buffer.AppendBlanks(this.Indentation);

            write(inline);
        }

        public void WriteLine(StringLine line)
        {
            // An empty source line becomes a blank output line through WriteEmptyLine, which also
            // closes any pending text first.
            if (line.Slice.IsEmpty)
            {
                this.WriteEmptyLine();
                return;
            }

            // Each code line starts a line of its own; an empty current line is reused.
            if (this.buffer.CurrentLineLength != 0)
            {
                this.buffer.CommitLine();
            }
            this.buffer.AppendBlanks(this.Indentation);

            write(line);
        }

        /// <summary>
        /// Skips whitespace runs and returns each run of non-whitespace as a segment over the same
        /// array. For example, "  ab  c" yields "ab" and "c", and all-whitespace input yields
        /// nothing. The dropped spaces come back as the single blanks that writeCharacters adds.
        /// </summary>
        private IReadOnlyCollection<ArraySegment<ConsoleCharacter>> splitWords(
            ArraySegment<ConsoleCharacter> characters)
        {
            var chunks = new List<ArraySegment<ConsoleCharacter>>();
            int indexOfWordStart, i = 0;
            while (i < characters.Count)
            {
                while (i < characters.Count && isWhiteSpace(ref characters, ref i))
                {
                    i++;
                }
                indexOfWordStart = i;
                while (i < characters.Count && !isWhiteSpace(ref characters, ref i))
                {
                    i++;
                }
                if (i > indexOfWordStart)
                {
                    chunks.Add(characters.Slice(indexOfWordStart, i - indexOfWordStart));
                }
            }

            return chunks.AsReadOnly();
        }

        /// <summary>
        /// Transcodes each child inline, in order, into the shared accumulator. Any container uses
        /// it, not only links.
        /// </summary>
        private void writeLink(
            IEnumerable<MarkdownObject> children, List<ConsoleCharacter> characters)
        {
            foreach (var child in children)
            {
                transcodeChild((Inline) child, characters);
            }
        }

        /// <summary>
        /// Characters take whatever accents are on the stack at the moment they are created, so
        /// each accent scope must enclose the toConsoleCharacters call it applies to.
        /// </summary>
        private void transcodeChild(
            Inline child, List<ConsoleCharacter> accumulator)
        {
            switch (child)
            {
                case HtmlEntityInline e:
                    accumulator.AddRange(toConsoleCharacters(e.Transcoded));
                    break;

                // Link text is cyan and underlined; the URL itself is not written.
                case LinkInline l:
                    using (With(
                        new ColorAccent(ConsoleColor.Cyan),
                        new UnderlineAccent()))
                    {
                        writeLink(l, accumulator);
                    }
                    break;

                case LiteralInline l:
                    accumulator.AddRange(toConsoleCharacters(l.Content));
                    break;

                // A hard line break is kept as a newline character so the writer can start a new
                // line at that position; a soft break only separates words.
                case LineBreakInline l:
                    accumulator.AddRange(toConsoleCharacters(l.IsHard ? "\n" : " "));
                    break;

                // Emphasis is underlined, and double emphasis is also yellow. The inner break
                // leaves the switch after both scopes are disposed, so the children are written
                // only once.
                case EmphasisInline e:
                    using (With(new UnderlineAccent()))
                    {
                        if (e.IsDouble)
                        {
                            using (With(
                                new ColorAccent(ConsoleColor.Yellow)))
                            {
                                writeLink(e, accumulator);
                                break;
                            }
                        }

                        writeLink(e, accumulator);
                    }
                    break;

                // ContainerInline comes after its subclasses LinkInline and EmphasisInline so that
                // those cases match first.
                case ContainerInline c:
                    writeLink(c, accumulator);
                    break;

                case CodeInline c:
                    using (With(new ColorAccent(ConsoleColor.White)))
                    {
                        accumulator.AddRange(toConsoleCharacters(c.Content));
                    }
                    break;

                case AutolinkInline a:
                    using (With(
                        new ColorAccent(ConsoleColor.Cyan),
                        new UnderlineAccent()))
                    {
                        accumulator.AddRange(toConsoleCharacters(a.Url));
                    }
                    break;

                // Raw inline HTML is printed as its literal tag text.
                case HtmlInline h:
                    accumulator.AddRange(toConsoleCharacters(h.Tag));
                    break;

                default:
                    // Any other inline kind throws, with its type name as the message.
                    throw new NotSupportedException(child.GetType().Name);
            }
        }

        private IList<ConsoleCharacter> transcodeChild(Inline child)
        {
            var accumulator = new List<ConsoleCharacter>();

            transcodeChild(child, accumulator);

            return accumulator;
        }

        private ConsoleCharacter[] toConsoleCharacters(StringSlice characters)
        {
            // Reading index 0 probes the slice; a NullReferenceException there yields an empty
            // array.
            try
            {
                var a = characters[0];
            }
#pragma warning disable ERP022
            catch (NullReferenceException)
#pragma warning restore ERP022
            {
                return new ConsoleCharacter[0];
            }

            var consoleCharacters = new ConsoleCharacter[characters.Length];

            // Start and End are both inclusive. For example, Start 4 and End 6 fill three
            // characters, matching the array's length.
            for (int i = characters.Start; i <= characters.End; i++)
            {
                consoleCharacters[i - characters.Start] = toConsoleCharacter(characters[i]);
            }

            return consoleCharacters;
        }

        private IEnumerable<ConsoleCharacter> toConsoleCharacters(string characters)
        {
            // Evaluation is lazy: accents are applied when the sequence is enumerated, which
            // AddRange does at once inside the current accent scope.
            return characters.Select(toConsoleCharacter);
        }

        private void endList()
        {
            // Called as the dispose action of the scope returned by BeginList.
            ListDepth--;
        }

        private static bool isWhiteSpace(
            ref ArraySegment<ConsoleCharacter> characters, ref int i)
        {
            // Tabs, newlines and other Unicode whitespace also count as separators.
            return char.IsWhiteSpace(characters[i].Character.Character);
        }
    }
}
