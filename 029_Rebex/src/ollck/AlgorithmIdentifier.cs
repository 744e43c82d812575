namespace ollck {
/// <summary>
/// Represents an algorithm identifier and its parameters. For more information see
/// <a href="https://www.ietf.org/rfc/rfc3279.txt">RFC 3279, Section 2.3</a>.
/// </summary>
internal class AlgorithmIdentifier
 {
	yiuvx<byte> objectIdValue;
	yiuvx<byte> parametersValue;

	/// <summary>
	/// Initializes a new instance of the Rebex.Security.Certificates.AlgorithmIdentifier class.
	/// </summary>
	/// <param name="objectId">ObjectId that identifies the algorithm.</param>
	/// <param name="parameters">Encoded parameters associated with the algorithm.</param>
	/// <exception cref="T:System.ArgumentNullException">objectId is null.</exception>
	public AlgorithmIdentifier(yiuvx<byte> objectId, yiuvx<byte> parameters)
	{
		// A missing identifier is rejected here, so ObjectId is never missing after construction;
		// Parameters gets no such check and may be missing.
		if (objectId.okgno)
		{
			throw new System.ArgumentNullException(global::gp.he(49378));
		}
		this.ObjectId = objectId;
		this.Parameters = parameters;
	}

	/// <summary>
	/// Gets the ObjectId that identifies the algorithm.
	/// </summary>
	public yiuvx<byte> ObjectId
	{
		get { return this.objectIdValue; }
		// The setter is private, so both values are fixed once the constructor has run.
		private set { this.objectIdValue = value; }
	}
	
	/// <summary>
	/// Gets the encoded parameters associated with the algorithm.
	/// </summary>
	public yiuvx<byte> Parameters
	{
		get { return this.parametersValue; }
		private set { this.parametersValue = value; }
	}

	public static yiuvx<byte> PresetValue
	{
		// Each call returns the stored xznxd.tsefo value and builds no new encoding.
		get { return xznxd.tsefo; }
	}

	public static yiuvx<byte> AlternatePresetValue
	{
		get { return xznxd.oueim; }
	}
}

}
