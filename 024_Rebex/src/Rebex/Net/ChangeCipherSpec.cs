namespace Rebex.Net
{
	// http://isi.edu/in-notes/rfc2246.txt
	// 7.1. Change cipher spec protocol

	// A.5. Change cipher specs message
	/// <exclude/>
	internal class ChangeCipherSpec : Fragment
	{ 
		// fragment length
		public override int Length
		{
			get { return 1; }
		}

		// copy fragment content into a buffer
		public override void CopyTo(byte[] array, int index)
		{
			// The change cipher spec body is the single byte 1.
			array[index] = 1;
		}

		// construct new message
		public ChangeCipherSpec() : base(ContentType.ChangeCipherSpec)
		{
		}
	}
}
