/*
 * Named PromptDetectionMode constants.
 */
namespace jidgw
{
    internal static class PromptDetectionDefaults
    {
        /// <summary>
        /// Default and Fallback both cast the raw value 2, so they are equal; Auto names a member
        /// directly.
        /// </summary>
        public const Rebex.TerminalEmulation.PromptDetectionMode Default = (Rebex.TerminalEmulation.PromptDetectionMode)2;
        public const Rebex.TerminalEmulation.PromptDetectionMode Auto = Rebex.TerminalEmulation.PromptDetectionMode.Auto;
        public const Rebex.TerminalEmulation.PromptDetectionMode Fallback = (Rebex.TerminalEmulation.PromptDetectionMode)2;
    }
}
