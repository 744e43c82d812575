/*
 * Supplies an exit code asynchronously, together with a text Description.
 */
namespace snsrg
{
internal interface IExitStatusSource
{
isnhw<int> GetExitCodeAsync();

string Description { get; }
}
}
