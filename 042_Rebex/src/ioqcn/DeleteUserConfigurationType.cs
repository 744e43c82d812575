namespace ioqcn
{
	/// <summary>
	/// Represents an operation for deleting specified user configuration.
	/// </summary>
	internal class DeleteUserConfigurationType : pyhvi
	{
		/// <summary>
		/// The name of the user configuration to delete.
		/// </summary>
		public dczyd ConfigurationName;

		/// <summary>
		/// The folder that the user configuration will be collected from.
		/// </summary>
		public bxmem Folder;
	}
}
