namespace gnyis
{
    internal struct SerializedAlgorithm
    {
        /// <summary>Real type of the Algorithm (fqn without version, assembly, token).</summary>
        public string TypeName;

        /// <summary>Binary representation.</summary>
        public byte[] Data;

        /// <summary>
        /// Parameters and Extra are separate from the algorithm's data.
        /// </summary>
        public byte[] Parameters;

        public byte[] Extra;
    }
}
