/*
 * Removes two components from the console, secondary first, then primary, with the same
 * check-confirm-stop-uninstall sequence for each. Uninstall writes header output and calls
 * UninstallComponent once per component. That method skips a component that reports it is not
 * installed, or one the user declines to remove. Otherwise it stops the component and then
 * uninstalls it.
 */
using System;

namespace Rebex.SftpServer
{
    /// <summary>
    /// Interactively removes two installed components, asking for confirmation before each removal.
    /// </summary>
    public class UninstallService
    {
        private readonly IInstallableComponent _primaryComponent;
        private readonly IInstallableComponent _secondaryComponent;
        /// <summary>
        /// Every status display and confirmation for both components goes through this one prompt
        /// instance.
        /// </summary>
        private readonly IConsolePrompt _console = ConsolePrompt.Default;

        /// <summary>
        /// Creates new instance of <see cref="UninstallService"/> class.
        /// </summary>
        /// <param name="primaryComponent"></param>
        /// <param name="secondaryComponent"></param>
        public UninstallService(IInstallableComponent primaryComponent, IInstallableComponent secondaryComponent)
        {
            _primaryComponent = primaryComponent ?? throw new ArgumentNullException(nameof(primaryComponent));
            _secondaryComponent = secondaryComponent ?? throw new ArgumentNullException(nameof(secondaryComponent));
        }

        /// <summary>
        /// Removes the secondary component first, then the primary one.
        /// </summary>
        public void Uninstall()
        {
            Logger.Log.Title("");
            Logger.Log.EmptyLine();
            ConsoleText.Write("");
            UninstallComponent(_secondaryComponent, "");
            Console.WriteLine();
            UninstallComponent(_primaryComponent, "");
            Logger.Log.Info("");
        }

        private void UninstallComponent(IInstallableComponent component, string displayName)
        {
            // IsInstalled runs through StatusRunner, and its bool result decides whether the
            // component is touched at all.
            var installed = StatusRunner.Run<bool>(_console, "" + displayName + "", component.IsInstalled, null);
            if (!installed)
            {
                Console.WriteLine(displayName + "");
                return;
            }

            // A declined confirmation leaves this component untouched, and Uninstall still goes on
            // to the next component.
            if (!_console.Confirm("" + displayName, true))
                return;

            // Stop runs before Uninstall, so the component is halted before it is removed.
            StatusRunner.Execute(_console, "", component.Stop);
            StatusRunner.Execute(_console, "", component.Uninstall);
        }
    }
}
