/*
 * Declares a prompt detector that is fed one character at a time through Process and then reports
 * whether a prompt was found and its text.
 */
namespace Rebex.TerminalEmulation.Internal;
using Rebex.TerminalEmulation;
using System.Diagnostics;

interface IPromptDetectionAlgorithm
{
	string Prompt { get; }
	void Process(char value);
	TerminalOptions Options { get; set; }
	bool IsPromptDetected { get; }
}

static class PromptDetectionDefaults
{
	/// <summary>
	/// Auto is the default mode, and the shell and fallback modes share the same PowershellFallback
	/// value.
	/// </summary>
	public const PromptDetectionMode DefaultMode = PromptDetectionMode.Auto;
	public const PromptDetectionMode ShellMode = PromptDetectionMode.PowershellFallback;
	public const PromptDetectionMode FallbackMode = PromptDetectionMode.PowershellFallback;
}
