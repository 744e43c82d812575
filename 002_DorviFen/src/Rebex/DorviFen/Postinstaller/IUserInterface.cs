/*
 * Error prompts that show a caption and return a boolean result.
 */
namespace Rebex.DorviFen.Postinstaller;

public interface IUserInterface
{
    bool ShowError(string caption);

    bool ShowRecoverableError(string caption);
}
