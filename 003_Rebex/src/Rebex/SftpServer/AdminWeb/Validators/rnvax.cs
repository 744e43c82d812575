/*
 * FluentValidation rules for admin web input: login data needs a non-empty username and password.
 * A submitted license string is parsed with the public key, then checked against the default
 * licensing context, and any problem is reported as a failure on License.
 */
using System;
using FluentValidation;
using Rebex.SftpServer.Licensing;
using Rebex.SftpServer.AdminWeb.Models;
namespace Rebex.SftpServer.AdminWeb.Validators;
public class LoginDataValidator : AbstractValidator<LoginData>
{
    public LoginDataValidator()
    {
        RuleFor((LoginData m) => m.Username).NotEmpty();
        RuleFor((LoginData m) => m.Password).NotEmpty();
    }
}
public class UpdateLicenseModelValidator : AbstractValidator<UpdateLicenseModel>
{
    public UpdateLicenseModelValidator()
    {
        RuleFor((UpdateLicenseModel m) => m.License).Custom(delegate(string license, ValidationContext<UpdateLicenseModel> context)
        {
            try
            {
                LicenseData data = LicenseData.Parse(license, LicenseKeys.PublicKey);
                // A non-null return from Validate is the error message; null means the license
                // passed.
                string error = data.Validate(LicensingContext.Default);
                if (error != null)
                {
                    context.AddFailure(error);
                }
            }
            catch (Exception ex)
            {
                // Parse or validation exceptions become a validation failure carrying their
                // message rather than propagating to the caller.
                context.AddFailure(ex.Message);
            }
        });
    }
}
