namespace Rebex.IO.FileSystem.Internal
{
    /// <summary>
    /// A generator of the protocol name
    /// </summary>
    interface IProtocolNameGenerator
    {
        /// <summary>
        /// Generates the next protocol name
        /// </summary>
        /// <typeparam name="T">Implementor of this interface</typeparam>
        /// <param name="implementor">Implementor of this interface</param>
        /// <returns>Generated protocol name</returns>
        string GetNextProtocolNameFor<T>(T implementor);
    }
}
