/*
 * Decorates a path action provider over a file system: each action result goes through
 * AliasPathProvider.Decorate, and the root path comes from the base file system after Initialize
 * runs.
 */
namespace bnybt {
    using Rebex.IO.FileSystem;

    class HybridFsAliasPathProviderDecorator : ActionPathProviderDecorator {

        public HybridFsAliasPathProviderDecorator(IPathActionProvider actionProvider, IFileSystem delegate_) : base(actionProvider, delegate_) {
        }

        public override string RootPath {
            get {
                Initialize();

                return this.Base.FileSystem.RootPath;
            }
        }

        protected override PathActionResult DecorateResult(PathActionResult result, ActionState state) {
            // The decorator passes itself along with the result and action state.
            return AliasPathProvider.Decorate(result, state, this);
        }

        public override string ToString() {
            const string type = "HybridFsAliasPathProviderDecorator";

            return type;
        }

    }
}
