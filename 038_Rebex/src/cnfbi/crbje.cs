/*
 * Non-null wrapper: the constructor rejects null, and sprhg throws when read from a
 * default-constructed instance, whose value is null.
 */
namespace cnfbi;

[System.Diagnostics.DebuggerStepThrough]
struct crbje<T0> {
	const string notInitializedMessage = "Some is not initialized!";
	private readonly T0 value;
	public crbje (T0 value) {
		this = default(crbje<T0>);
		if ((value) == (null)) {
			throw new System.ArgumentNullException(ax.ca(8828));
		}
		this.value = value;
	}
	public T0 sprhg {
		get {
			if ((this.value) == (null)) {
				throw new System.InvalidOperationException(ax.ca(602));
			}
			return this.value;
		}
	}
}
