namespace Rebex
{
    /// <summary>
    /// Method that receives log entries.
    /// </summary>
    public delegate void LogWriteCallback(string callingType, string methodName, string message);
}
