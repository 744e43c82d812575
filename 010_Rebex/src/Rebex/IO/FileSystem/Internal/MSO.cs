namespace Rebex.IO.FileSystem.Internal
{
	/// <summary>
	/// Container class storing various library configuration.
	/// </summary>
	/// <exclude/>
	/// <remarks>The intended usage is library testing, so default values are set to work correctly
	/// and safely in normal user scenario.</remarks>
	internal class MSO
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="MSO"/> class.
		/// Disables depth search, global protocol registration, fast exists method and strict checks
		/// and sets the default node resolver.
		/// </summary>
		public MSO()
		{
			// The defaults favour normal use, since the settings exist mainly for testing.
			// EnableDepthSearchForLinks has a private setter, so only this class can change it
			// from false.
			this.EnableDepthSearchForLinks = false;
			this.RegisterProtocolForGlobalUse = false;
			this.EnableFastExistsMethod = false;
			// Each configuration gets its own resolver instance rather than a shared one.
			this.NodeResolver = new QVO();
			// Seeds the value later read through NYO.PXO.
			this.MountFileSystemCapabilityValue = ZSO.D;
			// Strict checks stay off by default because they cost performance.
			this.EnableStrictChecks = false;
		}

		/// <summary>
		/// Gets or sets a value indicationg whether to enable virtual file system strict checks. This impacts performace.
		/// </summary>
		/// <value><c>true</c> to indicate that strict checks are enabled, <c>false</c>
		/// to indicate that they are disabled.</value>
		public bool EnableStrictChecks { get; set; }

		/// <summary>
		/// Gets or sets a value indicating whether to enable depth search when
		/// <see cref="TransparentLink"/> is accessed over <see cref="NodeDoesNotExistException"/>.
		/// </summary>
		/// <value><c>true</c> to enable depth search, <c>false</c> to disable it.</value>
		public bool EnableDepthSearchForLinks { get; private set; }

		/// <summary>
		/// Gets or sets a value indicating whether system-prepared implementation of file system is registered.
		/// </summary>
		/// <value><c>true</c> to register otherwise, <c>false</c>.</value>
		public bool RegisterProtocolForGlobalUse { get; set; }
		
		/// <summary>
		/// Gets or sets a value indicating whether fast exist method is used.
		/// </summary>
		/// <value><c>true</c> to use fast implementation, otherwise <c>false</c>.</value>
		public bool EnableFastExistsMethod { get; set; }

		/// <summary>
		/// Gets or sets custom implementation of node resolver.
		/// </summary>
		/// <value>Node resolver.</value>
		public EVO NodeResolver { get; set; }

		/// <summary>
		/// Gets or sets the value for <see cref="NYO.PXO"/>.
		/// </summary>
		public ZSO MountFileSystemCapabilityValue { get; set; }
	}
}
