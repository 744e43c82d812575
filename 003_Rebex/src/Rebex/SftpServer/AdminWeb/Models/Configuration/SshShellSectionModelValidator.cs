/*
 * Defines no rules, so FluentValidation accepts every SshShellSectionModel.
 */
using FluentValidation;

namespace Rebex.SftpServer.AdminWeb.Models.Configuration;

public class SshShellSectionModelValidator : AbstractValidator<SshShellSectionModel> {
  public SshShellSectionModelValidator() {
  }
}
