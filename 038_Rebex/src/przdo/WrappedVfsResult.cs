using System;


namespace przdo
{
	/// <summary>
	/// Represents <see cref="Result{IFileSystem, Error}"/> where error is <see cref="Error"/>.
	/// </summary>
	internal class WrappedVfsResult
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="WrappedVfsResult"/> class.
		/// </summary>
		private WrappedVfsResult()
		{
			// A result built here is neither success nor error until a factory sets one side.
			Value = null;
			Error = string.Empty;
		}

		/// <summary>
		/// Gets a value indicating whether this <see cref="WrappedVfsResult"/> is succed.
		/// </summary>
		/// <value>
		///   <c>true</c> if succeed; otherwise, <c>false</c>.
		/// </value>
		public bool IsSuccess => Value != null;

		/// <summary>
		/// Gets The value of this <see cref="WrappedVfsResult"/>. Returns null if it is an error, use <see cref="P:Rebex.IO.WrappedVfsResult.Error"/> instead.
		/// </summary>
		/// <value>The value.</value>
		public itsro Value
		{
			get
			{
				return value;
			}
			private set
			{
				this.value = value;
			}
		}

		/// <summary>
		/// Gets the error message of this <see cref="WrappedVfsResult"/>. Returns null if it is an succeed, use <see cref="P:Rebex.IO.WrappedVfsResult.Value"/> instead.
		/// </summary>
		/// <value>The error.</value>
		public string Error
		{
			get
			{
				return error;
			}
			private set
			{
				error = value;
			}
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="WrappedVfsResult"/> class of error.
		/// </summary>
		/// <param name="error">The error message.</param>
		/// <returns>An error result.</returns>
		/// <exception cref="ArgumentNullException"><paramref name="error"/> is <c>null</c>.</exception>
		public static WrappedVfsResult FromError(string error)
		{
			if (error == null)
			{
				throw new ArgumentNullException(bg.ck(47075));
			}

			// Error keeps its empty default on success and Value stays null on error, so check
			// IsSuccess before reading either.
			return new WrappedVfsResult() { Error = error };
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="WrappedVfsResult"/> class of succeed.
		/// </summary>
		/// <param name="value">The value.</param>
		/// <returns>A successfull result.</returns>
		/// <exception cref="ArgumentNullException"><paramref name="value"/> is <c>null</c>.</exception>
		public static WrappedVfsResult FromValue(itsro value)
		{
			if (value == null)
			{
				throw new ArgumentNullException(bg.ck(47084));
			}

			return new WrappedVfsResult() { Value = value };
		}

		private itsro value;
		private string error;
	}
}
