namespace ioqcn {
    using Rebex;

    /// <summary>
    /// Provides access to assembly metadata.
    /// </summary>
    internal static class AssemblyMetadata {
        /// <summary>
        /// Returns an information about assembly.
        /// </summary>
        /// <returns>An <see cref="AssemblyInfo"/> that contains assembly information.</returns>
        public static AssemblyInfo GetAssemblyInfo() {
            // The numeric version and its text form are separate arguments, so a version change
            // must update both to keep them consistent.
            return new AssemblyInfo(assemblyProductId: AssemblyProductId.Security, assemblyName: "Security", assemblyVersion: 8755, assemblyVersionText: "7.0.8755", targetFramework: ".NET 8.0", assemblyClass: AssemblyClass.OpenSource);
        }
    }
}
