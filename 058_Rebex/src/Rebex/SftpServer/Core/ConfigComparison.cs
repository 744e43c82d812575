/*
 * Three possible results of a configuration comparison: Same is 0, Different is 1 and Invalid is
 * 2.
 */
namespace Rebex.SftpServer.Core;

public enum ConfigComparison
{
    Same = 0,
    Different = 1,
    Invalid = 2,
}
