/*
 * Holds a named asynchronous callback with its trigger text and four flags; every value is set
 * once by the constructor and, with private setters, can only be read afterwards.
 */
namespace zqivf
{
    internal class PostAction
    {
        public string Name { get; private set; }

        public System.Func<dwuiq, string, string, System.Threading.Tasks.Task> Action { get; private set; }

        public string TriggerText { get; private set; }

        public bool IsEnabled { get; private set; }
        public bool Option2 { get; private set; }
        public bool Option3 { get; private set; }
        public bool Option4 { get; private set; }

        /// <summary>
        /// Omitted flags default to enabled and the other three off; arguments are stored
        /// unchecked, so null names, callbacks or text are kept as given.
        /// </summary>
        public PostAction(string name, System.Func<dwuiq, string, string, System.Threading.Tasks.Task> action, string triggerText, bool isEnabled = true, bool option2 = false, bool option3 = false, bool option4 = false)
        {
            Name = name;
            Action = action;
            TriggerText = triggerText;

            IsEnabled = isEnabled;
            Option2 = option2;
            Option3 = option3;
            Option4 = option4;
        }
    }
}
