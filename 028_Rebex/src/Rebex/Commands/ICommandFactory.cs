/*
 * Builds a command from a command line, parsed under the given options, within a context.
 */
namespace Rebex.Commands
{
    internal interface ICommandFactory
    {
        ICommand Create(ICommandContext context, string commandLine, ParserOptions options);
    }
}
