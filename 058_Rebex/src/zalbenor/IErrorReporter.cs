/*
 * Reports an error caption; both methods return a boolean outcome.
 */
namespace zalbenor;

public interface IErrorReporter
{
    bool ShowError(string caption);
    bool ShowRecoverableError(string caption);
}
