/*
 * Shows an error or a recoverable error by caption; each returns a bool.
 */
namespace przdo;

public interface IErrorReporter {
    bool ShowError(string caption);

    bool ShowRecoverableError(string caption);
}
