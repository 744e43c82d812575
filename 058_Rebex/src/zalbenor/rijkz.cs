/*
 * Validates the whole server configuration by handing each present section to its own section
 * validator. Absent (null) sections are skipped, so they never fail.
 */
using FluentValidation;
using Rebex.SftpServer.Config.YamlConfig;

namespace zalbenor
{
    public class rijkz : AbstractValidator<ServerConfigurationYaml>
    {
        public rijkz()
        {
            this.Unless(
                x => x.Ftp is null,
                () => this.RuleFor(x => x.Ftp!).SetValidator(new zwops()));

            // RuleForEach runs the binding validator on every binding, and failures report that
            // binding's index.
            this.Unless(
                x => x.SshBindings is null,
                () => this.RuleForEach(x => x.SshBindings!).SetValidator(new cxyvc()));

            this.Unless(
                x => x.Logging is null,
                () => this.RuleFor(x => x.Logging!).SetValidator(new ngupp()));

            this.Unless(
                x => x.Security is null,
                () => this.RuleFor(x => x.Security!).SetValidator(new oufqo()));

            this.Unless(
                x => x.Ssh is null,
                () => this.RuleFor(x => x.Ssh!).SetValidator(new tckvr()));

            this.Unless(
                x => x.SshShell is null,
                () => this.RuleFor(x => x.SshShell!).SetValidator(new lstwb()));

            this.Unless(
                x => x.Users is null,
                () => this.RuleFor(x => x.Users!).SetValidator(new jigxe()));
        }
    }
}
