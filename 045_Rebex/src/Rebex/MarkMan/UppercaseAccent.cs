/*
 * Uppercases each character with invariant-culture rules and keeps its attribute, so the output
 * does not depend on the current culture.
 */
using Markdig.Renderers;
using Markdig.Syntax;

namespace Rebex.MarkMan
{
    public sealed class UppercaseAccent : IAccent
    {
        public ConsoleCharacter WriteCharacter(ConsoleCharacter character)
        {
            return new ConsoleCharacter(
                char.ToUpperInvariant(character.Character.Character),
                character.Attribute
            );
        }
    }
}
