/*
 * Declares two logging callbacks: one takes mnncc arguments, the other rbgbi arguments plus savjw
 * details.
 */
namespace pzply;

public interface ISessionLogger
{
    void LogSessionOpened(mnncc eventArgs);

    void LogSessionClosed(rbgbi eventArgs, savjw details);
}
