namespace Rebex.TerminalEmulation
{
    /// <summary>
    /// Graphical console representation.
    /// </summary>
    internal interface IConsoleWindow
    {
        /// <summary>
        /// Called whenever a console display activity occurs.
        /// </summary>
        void OnDisplayActivity();

        /// <summary>
        /// Called whenever a console scrollbar needs update.
        /// </summary>
        void OnUpdateScrollBar();

        /// <summary>
        /// Called when a remote command is received.
        /// </summary>
        /// <param name="args">A <see cref="ActionRequestEventArgs"/> with arguments.</param>
        void OnRemoteCommand(ActionRequestEventArgs args);

        /// <summary>
        /// Called when <see cref="IConsole.MouseTracking"/> property changed.
        /// </summary>
        void OnMouseTrackingChange();

        /// <summary>
        /// Both colours are passed by ref, so the implementation may leave either one unchanged.
        /// </summary>
        void GetCursorColor(ref int foreground, ref int background);
    }
}
