/*
 * Holds three enable flags and two processing modes, each with a preset default, plus an IsSet
 * flag that starts false.
 */
using OptionMode = tzguv.ProcessingMode;
namespace aodgs;

class ProcessingOptions {
	public bool IsSet {
		get;
		set;
	} = false;
	public bool EnableFirst { get; set; } = true;
	public bool EnableSecond { get; set; } = true;
	public bool EnableThird { get; set; } = false;
	public OptionMode PrimaryMode { get; set; } = OptionMode.Default;
	public OptionMode SecondaryMode { get; set; } = OptionMode.Alternate;
	internal bool InternalFlag { get; set; }

	/// <summary>
	/// Internal, so only this assembly can create instances.
	/// </summary>
	internal ProcessingOptions() {
	}
}
