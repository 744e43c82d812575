using System;

namespace Rebex.TerminalEmulation
{
    /// <summary>
    /// Provides properties that enable developers to specify the contents of a copied text from a 
    /// terminal buffer to the clipboard.
    /// </summary>
    public class ClipboardOperationEventArgs : EventArgs
    {
        /// <summary>
        /// The field has a public setter, so a handler can replace or clear the text before it
        /// reaches the clipboard; null is stored as given.
        /// </summary>
        string _text;
        /// <summary>
        /// Specifies the contents of a copied text to the clipboard.
        /// </summary>
        public string Text { get { return _text; } set { _text = value; } }
        /// <summary>
        /// Initializes a new instance of the <see cref="ClipboardOperationEventArgs"/> class.
        /// </summary>
        /// <param name="text">The text of the <see cref="ClipboardOperationEventArgs"/>.</param>
        internal ClipboardOperationEventArgs(string text)
        {
            this.Text = text;
        }
    }
}
