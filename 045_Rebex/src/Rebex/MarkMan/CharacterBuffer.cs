/*
 * Collects rendered console characters into finished lines. Characters go onto a pending current
 * line, and CommitLine freezes that line as an array and starts a new one. GetLines flushes any
 * pending characters before returning the committed list. ToString turns the committed lines into
 * plain text and drops the attributes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Markdig;
using Markdig.Parsers;
using Markdig.Renderers;
using Markdig.Syntax;
using Markdig.Syntax.Inlines;

namespace Rebex.MarkMan
{
	internal class CharacterBuffer
	{
        public override string ToString()
        {
            // Only committed lines are read, so characters still on the current line are left out.
            // With no committed lines the result is an empty string, not a lone newline.
            if (lines.Count == 0)
            {
                return string.Empty;
            }

            // The capacity estimate is the total number of characters plus two per line for the
            // line terminator.
            var sb = new System.Text.StringBuilder(
                capacity: lines.Sum(e => e.Length) + lines.Count * 2
            );

            foreach (ConsoleCharacter[] line in lines)
            {
                foreach (char c in line.Select(e => e.Character.Character))
                {
                    sb.Append(c);
                }

                sb.AppendLine();
            }

            return sb.ToString();
        }

        private readonly List<ConsoleCharacter[]> lines = new List<ConsoleCharacter[]>();
        private readonly List<ConsoleCharacter> currentLine = new List<ConsoleCharacter>();

        public int CurrentLineLength => currentLine.Count;

        public void Append(Span<ConsoleCharacter> characters)
        {
            foreach (ConsoleCharacter character in characters)
            {
                currentLine.Add(character);
            }
        }

        public void AppendBlank()
        {
            currentLine.Add(ConsoleCharacter.Blank);
        }

        public void AppendBlanks(int count)
        {
            for (int i = 0; i < count; i++)
            {
                AppendBlank();
            }
        }

        public void CommitLine()
        {
            // ToArray copies the pending characters, so clearing currentLine afterwards leaves the
            // committed line intact.
            lines.Add(currentLine.ToArray());
            currentLine.Clear();
        }


        /// <summary>
        /// When the current line has content it is committed first, so the second commit always
        /// adds a truly blank line. On an empty current line, only that one blank line is added.
        /// </summary>
        public void AppendEmptyLine()
        {
            if (CurrentLineLength != 0)
            {
                CommitLine();
            }

            CommitLine();
        }

        public IReadOnlyList<ConsoleCharacter[]> GetLines()
        {
            // Calling GetLines changes state: pending characters are committed, so later appends
            // start on a fresh line.
            if (currentLine.Count > 0)
            {
                CommitLine();
            }

            return lines.AsReadOnly();
        }
    }
}
