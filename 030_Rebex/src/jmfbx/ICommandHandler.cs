/*
 * Declares a single method that carries out a given urcmd command.
 */
namespace jmfbx
{
    interface ICommandHandler
    {
        void Execute(urcmd command);
    }
}
