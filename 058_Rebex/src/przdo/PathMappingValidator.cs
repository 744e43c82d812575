/*
 * Validates a path mapping: the virtual path must be non-empty, match a pattern and hold no
 * dot-only segment, and the physical path must be non-empty.
 */
using System.Linq;
using System;
using FluentValidation;
using Rebex.SftpServer.Config.RuntimeConfig;

namespace przdo;

public class PathMappingValidator : AbstractValidator<PathMapping>
{
    private const string InvalidPathMessage = "Please specify valid path, e.g. /dir1/dir2";

    public PathMappingValidator()
    {
        RuleFor(c => c.VirtualPath).NotEmpty().Matches(af.av(15960)).WithMessage(af.av(15926));
        RuleFor(c => c.VirtualPath).Custom((string virtualPath, ValidationContext<PathMapping> context) =>
        {
            // For "/a/../b" the segments are a, .., b; ".." trims to empty and adds a failure.
            if (virtualPath != null && virtualPath.Split('/', StringSplitOptions.RemoveEmptyEntries).Any((string s) => s != "" && s.Trim('.') == ""))
            {
                context.AddFailure(af.av(15926));
            }
        });
        RuleFor(c => c.PhysicalPath).NotEmpty();
    }
}
