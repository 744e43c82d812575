/*
 * Carries configuration YAML error text as one string, set at construction.
 */
namespace Rebex.SftpServer.AdminWeb.Models.Configuration
{
    public class ConfigYamlErrors
    {
        public string Errors { get; init; }

        public ConfigYamlErrors(string errors)
        {
            Errors = errors;
        }
    }
}
