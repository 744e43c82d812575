#pragma warning disable U2U1016,U2U1018,U2U1019,U2U1020,U2U1021,U2U1035,U2U1036,U2U1037,U2U1038,U2U1039,U2U1040,U2U1041,U2U1042,U2U1043,U2U1044,U2U1045,U2U1046,U2U1047,U2U1048

namespace rnvax
{
	using System;

	#region user interaction

	/// <summary>
	/// Arguments of events raised when a user interaction request is received.
	/// </summary>
	public class UserInteractionEventArgs : EventArgs
	{
		private readonly byte[] data;
		private readonly int block;

		/// <summary>
		/// Gets a user's interaction request.
		/// </summary>
		public byte[] GetData()
		{
			return this.data;
		}

		/// <summary>
		/// Gets a size of user's interaction requests.
		/// </summary>
		public int Length
		{
			get
			{
				// Equals the length passed to the constructor.
				return this.data.Length;
			}
		}

		/// <summary>
		/// Gets a user interaction request block.
		/// </summary>
		public int Block
		{
			get
			{
				return this.block;
			}
		}

		/// <summary>
		/// Initializes user interaction request information.
		/// </summary>
		/// <param name="block">User interaction request block.</param>
		/// <param name="data">Binary representation of user interaction request</param>
		/// <param name="offset">Offset where actual data begin.</param>
		/// <param name="length">Length of data.</param>
		internal UserInteractionEventArgs(int block, byte[] data, int offset, int length)
		{
			this.block = block;
			// The slice is copied, so later changes to the caller's buffer do not reach this
			// object. GetData returns this same copy, not a new one. Array.Copy throws when offset
			// plus length exceeds data, e.g. offset 5 and length 10 on 12 bytes.
			this.data = new byte[length];
			System.Array.Copy(data, offset, this.data, 0, length);
		}
	}

	#endregion
}

#pragma warning restore U2U1016,U2U1018,U2U1019,U2U1020,U2U1021,U2U1035,U2U1036,U2U1037,U2U1038,U2U1039,U2U1040,U2U1041,U2U1042,U2U1043,U2U1044,U2U1045,U2U1046,U2U1047,U2U1048
