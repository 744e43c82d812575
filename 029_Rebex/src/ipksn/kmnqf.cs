/*
 * State of an asynchronous operation: it exposes a Task<int>, a byte buffer, a long, a
 * CancellationToken, a TimeSpan and the exceptions collected so far. Its methods accept an
 * exception, an int, or a udbvp pairing both, and return bools or ints.
 */
namespace ipksn
{
	internal interface kmnqf
	{
		System.Threading.Tasks.Task<int> fbjrf { get; }
		fouyj<byte> xetrd { get; }
		long ydmel { get; }
		System.Threading.CancellationToken ffwwd { get; }
		bool jrnns { get; }
		int mckyk { get; }
		int wkgjy { get; }
		yulgu qofdv { get; }
		System.TimeSpan hipci { get; }
		System.Collections.Generic.IEnumerable<System.Exception> xegto { get; }
		amlje<System.Exception> wapqx { get; }
		void mgdtl(udbvp<System.Exception, int> p0);
		void bgtou(System.Exception p0);
		void wcqmg(int p0);
		void cnqdq();
		void ngnwx(System.Exception p0);
		bool qsysv();
		int binwj(int p0);
		int oyctl();
		void hoywi();
	}
}
