using System.Text;

namespace Rebex.TerminalEmulation
{
    /// <summary>
    /// Expected functionality of data notifier objects.
    /// </summary>
    internal interface IDataNotifier
    {
        /// <summary>
        /// Gets a value indicating whether if notifier wants to receive <see cref="OnDataReceived(StringBuilder, StringBuilder)"/>.
        /// </summary>
        /// <value><c>true</c> if notifier wants to receive OnTextReceived; otherwise, <c>false</c>.</value>
        bool ReportData { get; }

        /// <summary>
        /// Called whenever data is received.
        /// </summary>
        /// <param name="rawData">Raw data received.</param>
        /// <param name="strippedData">Stripped data received. All escape sequences where removed.</param>
        void OnDataReceived(StringBuilder rawData, StringBuilder strippedData);
    }
}
