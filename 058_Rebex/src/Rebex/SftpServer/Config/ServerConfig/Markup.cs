using zalbenor;

namespace Rebex.SftpServer.Config.ServerConfig;

/// <summary>
/// Console messages of the configuration reader, on the program's screen output (zalbenor.Output).
/// Written from its caller, ServerConfigurationYamlConverter; no file declared it.
/// </summary>
public sealed class Markup
{
	public static Markup Default { get; } = new Markup();

	/// <summary>
	/// Plain text: brackets show as written.
	/// </summary>
	public void OutputConsoleError(string text) => Output.Screen.Error(text);

	/// <summary>
	/// Markup, with the "[s]" shorthand for highlighted text.
	/// </summary>
	public void OutputConsoleWarning(string markup) => Output.Screen.WarningMarkup(Output.ApplyStyles(markup));
}

public static class NullabilityExtensions
{
	/// <summary>
	/// Marks a value that can't be null here; it is returned unchanged.
	/// </summary>
	public static T AssumeNotNull<T>(this T? value) where T : class => value!;
}
