/*
 * Three prompt answers: None is 0 and the enum default, Yes is 1 and No is 2.
 */
namespace Rebex.SftpServer.Core;

public enum PromptAnswer
{
    None = 0,
    Yes = 1,
    No = 2,
}
