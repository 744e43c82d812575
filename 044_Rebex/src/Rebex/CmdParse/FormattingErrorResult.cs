/*
 * Invalid parsing result that can carry the ArgumentTree behind the failure, exposed as Vortex,
 * next to the target object.
 */
namespace Rebex.CmdParse {
	public class FormattingErrorResult : InvalidParsingResult {
		private readonly ArgumentTree vortex;

		/// <summary>
		/// Passes a null target, and Vortex stays null.
		/// </summary>
		public FormattingErrorResult() : base(null) {}
		public FormattingErrorResult(ArgumentTree vortex, object target) : base(target) {
			this.vortex = vortex;
		}

		public ArgumentTree Vortex => vortex;
	}
}
