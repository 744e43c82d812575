using System;


namespace ihqef
{
	/// <summary>
	/// Identifies where input redirection reroutes call.
	/// </summary>
	internal class RedirectionTarget
	{
		srtpb targetNode;
		string errorMessage;

		/// <summary>
		/// Initializes a new instance of the <see cref="RedirectionTarget" /> class.
		/// </summary>
		RedirectionTarget()
		{
			// Starts as the invalid state with an empty message; the factories then overwrite only
			// the one field they set.
			this.TargetNode = null;
			this.ErrorMessage = string.Empty;
		}

		/// <summary>
		/// Gets a value indicating whether redirection target is valid.
		/// </summary>
		public bool IsValid { get { return this.TargetNode != null; } }

		/// <summary>
		/// Gets the node to redirect the call to or <see langword="null"/> if redirection call is invalid.
		/// </summary>
		public srtpb TargetNode { get { return this.targetNode; } private set { this.targetNode = value; } }

		/// <summary>
		/// Gets the error message why redirection is not available.
		/// </summary>
		public string ErrorMessage { get { return this.errorMessage; } private set { this.errorMessage = value; } }

		/// <summary>
		/// Creates a new instance of the <see cref="RedirectionTarget" /> class according to provided <paramref name="errorMessage" />.
		/// </summary>
		/// <param name="errorMessage">The invalid redirection call message.</param>
		/// <returns>
		/// The new <see cref="RedirectionTarget" /> object with the invalid redirection call.
		/// </returns>
		/// <exception cref="ArgumentNullException">
		/// Thrown when the <paramref name="errorMessage" /> is <see langword="null"/>.
		/// </exception>
		public static RedirectionTarget CreateInvalid(string errorMessage)
		{
			// Rejecting null keeps ErrorMessage non-null for every instance, since the constructor
			// already supplies an empty string.
			if (errorMessage == null)
				throw new ArgumentNullException(nameof(errorMessage));

			// TargetNode stays null here, which is exactly what makes IsValid false.
			return new RedirectionTarget { ErrorMessage = errorMessage };
		}

		/// <summary>
		/// Creates a new instance of the <see cref="RedirectionTarget" /> class according to provided <paramref name="targetNode" />.
		/// </summary>
		/// <param name="targetNode">The object to target redirection call to.</param>
		/// <returns>
		/// The new <see cref="RedirectionTarget" /> object with the valid redirection call.
		/// </returns>
		/// <exception cref="ArgumentNullException">
		/// Thrown when the <paramref name="targetNode" /> is <see langword="null"/>.
		/// </exception>
		public static RedirectionTarget CreateValid(srtpb targetNode)
		{
			// A null target would yield an object reporting IsValid false while created as valid,
			// so it is refused.
			if (targetNode == null)
				throw new ArgumentNullException(nameof(targetNode));

			// ErrorMessage stays empty for valid targets.
			return new RedirectionTarget { TargetNode = targetNode };
		}
	}
}
