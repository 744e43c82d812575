namespace ipksn
{
	// Summary:
	//     Methods for sending and receiving data over a virtual data stream between two
	//     network endpoints
	internal interface ihght : owsky, dzeel, System.IDisposable, hgeop
	{
		// Summary:
		//     Asynchronously receives the specified number of bytes of data over the virtual
		//     data stream
		//
		// Parameters:
		//   buffer:
		//     An array of type Byte that is the storage location for the received data
		//
		// Returns:
		//     A Task containing the number of bytes successfully read into the buffer
		System.Threading.Tasks.Task<int> hglps(unjxd p0);
		
		// Summary:
		//     Asynchronously receives up to the specified number of bytes of data over the
		//     virtual data stream
		//
		// Returns:
		//     A Task<TResult> containing an System.Int32 that is the number of bytes received
		//
		// Remarks:
		//     This method completes only when one of the following conditions satisfied:
		//     - given number of bytes is received - peer initiates normal shutdown and all
		//       available data are read - an error occurs - timeout occurs
		System.Threading.Tasks.Task<int> hdgoh(unjxd p0, System.TimeSpan p1);
	}
}
