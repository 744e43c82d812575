using System.Xml.XPath;

namespace Rebex.CmdParse
{
	/// <summary>
	/// Represents a command which assigns an option parameter to a property.
	/// </summary>
	public interface ICommand
	{
		/// <summary>
		/// A 32-bit signed integer containing information about parser confidence in this command (higher values mean greater confidence).
		/// </summary>
		int Score { get; }

		/// <summary>
		/// Applies changes to a given options instance, by assigning an option parameter to the associated property.
		/// </summary>
		/// <param name="options"></param>
		void Apply(object options);
	}
}
