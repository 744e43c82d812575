/*
 * Builds the bbvey describing the Ews component, 7.0.8657, .NET Standard 2.0.
 */
namespace xxeeh {
    static class AssemblyVersionInfo {
        public static bbvey GetVersionInfo() {
            return new bbvey(tjhzu.jnath, "Ews", 8657, "7.0.8657", ".NET Standard 2.0", gbofe.ajguf);
        }
    }
}
