using hyohg = System.Threading.CancellationToken;
using uasit = System.Threading.Tasks.Task;
namespace idwzl {
internal interface mwmwl {
	bool lhaqz { get; }

	/// <summary>
	/// Asynchronous read into buffer[offset..offset+count]; the int result is the number of bytes
	/// read.
	/// </summary>
	System.Threading.Tasks.Task<int> narmr(byte[] buffer, int offset, int count, hyohg cancellationToken);
}

internal interface dfofa {
	uasit fjvuz();
}
}
