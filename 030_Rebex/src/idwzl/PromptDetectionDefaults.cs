/*
 * Prompt detection mode constants.
 */
namespace idwzl
{
	internal static class PromptDetectionDefaults
	{
        /// <summary>
        /// Special and Fallback are both the number 2, which has no named PromptDetectionMode
        /// member, so Enum.IsDefined returns false for them and they compare equal.
        /// </summary>
        public const Rebex.TerminalEmulation.PromptDetectionMode Special = (Rebex.TerminalEmulation.PromptDetectionMode)2;
		/// <summary>
		/// Default prompt detection mode.
		/// </summary>
        public const Rebex.TerminalEmulation.PromptDetectionMode Default = Rebex.TerminalEmulation.PromptDetectionMode.Auto;
		public const Rebex.TerminalEmulation.PromptDetectionMode Fallback = (Rebex.TerminalEmulation.PromptDetectionMode)2;
	}
}
