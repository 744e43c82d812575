/*
 * Checks one path mapping: the virtual path must be a rooted, slash-separated path and the
 * physical path must not be empty.
 */
using System;
using System.Linq;
using FluentValidation;
using FluentValidation.Validators;
using Rebex.SftpServer.Config.RuntimeConfig;

namespace Rebex.SftpServer.Core.Validation
{
    public class PathMappingValidator : AbstractValidator<PathMapping>
    {
        private const string _virutalPathInvalidMsg = "Please specify valid path, e.g. /dir1/dir2";

        public PathMappingValidator()
        {
            // Accepts "/" alone, or segments of word characters, ~, . and -, with an optional
            // trailing slash, such as /dir1/dir2/.
            RuleFor(pm => pm.VirtualPath).NotEmpty().Matches(@"(^\/$)|^(\/[\w\~\.-]+)+[\/]?$").WithMessage(_virutalPathInvalidMsg);

            RuleFor(pm => pm.VirtualPath).Custom((p, c) =>
            {
                // Rejects segments made only of dots, so /a/../b fails even though the regex above
                // accepts it.
                if (p.Split(new[] {'/'}, StringSplitOptions.RemoveEmptyEntries).Any(x => x != "" && x.Trim('.') == ""))
                    c.AddFailure(_virutalPathInvalidMsg);
            });

            RuleFor(pm => pm.PhysicalPath).NotEmpty();
        }
    }
}
