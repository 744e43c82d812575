namespace tvxml
{
	/// <summary>
	/// Provides means to configure a server's SSH command processor.
	/// </summary>
	public static class SshCommandConfiguration
	{
		/// <summary>
		/// Provides methods to create new subsystem handler instances when an SSH subsystem or user-defined command 
		/// should be invoked on behalf of an SSH user.
		/// </summary>
		/// <param name="user">User on whose behalf the subsystem or command should be invoked.</param>
		/// <param name="session">SSH session through which the subsystem or command will be invoked.</param>
		/// <param name="subsystem">Subsystem handler responsible for processing a given subsystem or command.</param>
		/// <param name="errorMessage">Error message that can be provided if an error occurs while creating the handler.</param>
		/// <returns>Value indicating whether the specified subsystem or command is supported.</returns>
		public delegate bool SubsystemProviderCallback(tledx user, aeljp session, out tsqay subsystem, out string errorMessage);

		/// <summary>
		/// Unset until a provider is assigned; nothing here supplies a default, so readers must
		/// handle null.
		/// </summary>
		private static SubsystemProviderCallback subsystemProvider;

		/// <summary>
		/// Gets or sets a provider of subsystem handler instances.
		/// </summary>
		public static SubsystemProviderCallback SubsystemProvider
		{
			// Plain static field with no locking; assignments are not synchronized across threads.
			get { return SshCommandConfiguration.subsystemProvider; }
			set { SshCommandConfiguration.subsystemProvider = value; }
		}
	}
}
