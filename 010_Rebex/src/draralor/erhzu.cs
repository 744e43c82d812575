namespace draralor
{
	using System;
	using System.Collections.Generic;
	using System.Threading;
	using Rebex.IO.FileSystem;

	/// <summary>
	/// Adaptor of <see cref="arifr" />. It deals with lazy loading.
	/// </summary>
	internal partial class erhzu : arifr, pyjhy, efgxi
	{
		/// <summary>
		/// Value factory of the real directory.
		/// </summary>
		private readonly Func<arifr> realDirectoryFactory;

		/// <summary>
		/// Value factory of <see cref="ceqlv" />.
		/// </summary>
		private readonly Func<vnyuc> providerFactory;

		/// <summary>
		/// Holder of the lazily created real directory.
		/// </summary>
		private readonly kpurs<RealDirectoryInfo> realDirectory;

		/// <summary>
		/// Holder of the derived directory created by <see cref="kijcf" />.
		/// </summary>
		private readonly kpurs<erhzu> derivedDirectory;

		/// <summary>
		/// Backing field for <see cref="ceqlv" />.
		/// </summary>
		private vnyuc provider;

		/// <summary>
		/// Creates an <see cref="erhzu" />.
		/// </summary>
		/// <param name="realDirectoryFactory">Realization factory.</param>
		/// <param name="vfsProviderFactory">Virtual file system provider factory.</param>
		public erhzu(Func<arifr> realDirectoryFactory, Func<vnyuc> vfsProviderFactory)
		{
			// A plain null check; both factories are only called later, on first use.
			if ((realDirectoryFactory == null ? 0 : 1) == 0)
			{
				throw new ArgumentNullException("realDirectoryFactory");
			}

			if ((vfsProviderFactory == null ? 0 : 1) == 0)
			{
				throw new ArgumentNullException("vfsProviderFactory");
			}

			this.realDirectoryFactory = realDirectoryFactory;
			this.providerFactory = vfsProviderFactory;
			// Both holders start empty; mulri and kijcf fill them once, on first use.
			this.realDirectory = new kpurs<RealDirectoryInfo>(null);
			this.derivedDirectory = new kpurs<erhzu>(null);
		}

		/// <summary>
		/// Gets or generates a real directory.
		/// </summary>
		/// <value>A real directory.</value>
		public arifr ztply
		{
			get
			{
				this.mulri();
				return this.realDirectory.gxujb.Directory;
			}
		}


		/// <summary>
		/// Closes this directory.
		/// </summary>
		public void zszdc()
		{
			this.GetControl().zszdc();
		}

		/// <summary>
		/// Refreshes this directory.
		/// </summary>
		public void xjkwu()
		{
			this.GetControl().xjkwu();
		}

		/// <summary>
		/// Changes location of this directory.
		/// </summary>
		/// <param name="newProvider">New location (represented by file system provider).</param>
		public void flmkl(vnyuc newProvider)
		{
			this.GetControl().flmkl(newProvider);
		}

		/// <summary>
		/// Creates this directory on a file system provider.
		/// </summary>
		public void xmven()
		{
			this.GetControl().xmven();
		}

		/// <summary>
		/// Returns an enumerator for this collection.
		/// </summary>
		public System.Collections.Generic.IEnumerator<mjaeq> GetEnumerator()
		{
			return this.ztply.GetEnumerator();
		}

		System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
		{
			return ((System.Collections.IEnumerable) this.ztply).GetEnumerator();
		}

		/// <summary>
		/// Gets or generates value of the virtual file system provider.
		/// </summary>
		/// <value>Provider.</value>
		public vnyuc ceqlv
		{
			get
			{
				return this.GetProvider();
			}
		}

		/// <summary>
		/// Gets the name of the real directory.
		/// </summary>
		public string qdjpc
		{
			get
			{
				return this.ztply.qdjpc;
			}
		}

		/// <summary>
		/// Gets the path of the real directory.
		/// </summary>
		public string fdaag
		{
			get
			{
				return this.ztply.fdaag;
			}
		}

		public string kvdhp
		{
			get
			{
				return this.ztply.kvdhp;
			}
		}

		/// <inheritdoc />
		public dxtkw uspbh
		{
			get
			{
				return this.ztply.uspbh;
			}
		}

		/// <summary>
		/// Gets the node type.
		/// </summary>
		public NodeType ghuit
		{
			get
			{
				// The value is fixed and does not depend on the real directory, so reading it
				// never creates the real directory.
				return (NodeType)4;
			}
		}

		/// <summary>
		/// Gets the parent of the real directory.
		/// </summary>
		public mjaeq ztjlc
		{
			get
			{
				return this.ztply.ztjlc;
			}
		}

		/// <summary>
		/// Gets a flag indicating whether this <see langword="object" /> is a directory.
		/// </summary>
		/// <value>
		/// Always returns <see langword="true" />.
		/// </value>
		public bool wzqer
		{
			get
			{
				// Constants like this one do not create the real directory, unlike the members
				// that go through ztply.
				return true;
			}
		}

		/// <summary>
		/// Refers to the flag of the real directory.
		/// </summary>
		public bool jipml
		{
			get
			{
				return this.ztply.jipml;
			}
		}

		/// <summary>
		/// Always returns <see langword="false" />.
		/// </summary>
		public bool owbyw
		{
			get
			{
				return false;
			}
		}

		/// <summary>
		/// Always returns <see langword="false" />.
		/// </summary>
		public bool lshrr
		{
			get
			{
				return false;
			}
		}

		public long jpodp
		{
			get
			{
				return this.ztply.jpodp;
			}
		}

		public NodeAttributes jjawc
		{
			get
			{
				return this.ztply.jjawc;
			}
		}

		public NodeTimeInfo mupyk
		{
			get
			{
				return this.ztply.mupyk;
			}
		}

		/// <inheritdoc />
		public bool kfzpg
		{
			get
			{
				return this.ztply.kfzpg;
			}
		}

		/// <inheritdoc />
		public object mccqt
		{
			get
			{
				return this.ztply.mccqt;
			}
			set
			{
				this.ztply.mccqt = value;
			}
		}

		/// <inheritdoc />
		public IEnumerable<mjaeq> hmrtt()
		{
			return this.ztply.hmrtt();
		}

		/// <inheritdoc />
		public IEnumerable<mjaeq> hkmph(NodeType nodeType)
		{
			return this.ztply.hkmph(nodeType);
		}

		/// <inheritdoc />
		public NodeContent aitky(NodeContentParameters parameters)
		{
			return this.ztply.aitky(parameters);
		}

		/// <inheritdoc />
		public mjaeq ugcol()
		{
			return this.ztply.ugcol();
		}

		/// <inheritdoc />
		public mjaeq ftrlf()
		{
			return this.ztply.ftrlf();
		}

		/// <inheritdoc />
		public mjaeq gmyke(string name)
		{
			return this.ztply.gmyke(name);
		}

		/// <inheritdoc />
		public mjaeq dnopv(mjaeq node)
		{
			return this.ztply.dnopv(node);
		}

		/// <inheritdoc />
		public mjaeq zcved(mjaeq node)
		{
			return this.ztply.zcved(node);
		}

		/// <inheritdoc />
		public mjaeq ztjhg(NodeContent content)
		{
			return this.ztply.ztjhg(content);
		}

		/// <inheritdoc />
		public mjaeq ejrry(NodeAttributes attributes)
		{
			return this.ztply.ejrry(attributes);
		}

		/// <inheritdoc />
		public mjaeq ddhab(NodeTimeInfo timeInfo)
		{
			return this.ztply.ddhab(timeInfo);
		}

		/// <inheritdoc />
		public bool nvgon()
		{
			return this.ztply.nvgon();
		}

		/// <inheritdoc />
		public mjaeq umbke(arifr directory)
		{
			return this.ztply.umbke(directory);
		}

		/// <inheritdoc />
		public bool muepz(Func<mjaeq, bool> predicate)
		{
			return this.ztply.muepz(predicate);
		}

		/// <summary>
		/// Returns virtual file system provider.
		/// </summary>
		/// <returns>Virtual file system provider.</returns>
		public vnyuc zfnnh()
		{
			return this.ztply.zfnnh();
		}

		/// <summary>
		/// Returns all directories that are placed in this directory.
		/// </summary>
		public IEnumerable<arifr> skykl()
		{
			return this.ztply.skykl();
		}

		/// <summary>
		/// Returns all files that are in this directory.
		/// </summary>
		public IEnumerable<xnque> mjjea()
		{
			return this.ztply.mjjea();
		}

		public mjaeq wvgmb(mjaeq node)
		{
			return this.ztply.wvgmb(node);
		}

		public dxtkw ziuiu()
		{
			return this.GetExtension().ziuiu();
		}

		/// <inheritdoc />
		public frrxi bizwj
		{
			get
			{
				return this.GetExtension().bizwj;
			}
		}

		public mjaeq kijcf()
		{
			// Fast path; later calls return the derived directory already stored.
			if (this.derivedDirectory.gxujb != null)
			{
				return this.derivedDirectory.gxujb;
			}

			var derived = new erhzu(this);
			// Only the first store succeeds when threads race. Each returns the stored instance,
			// so all callers share one derived directory even if several were built.
			this.derivedDirectory.njyox(derived, (f, g) => f == null);
			return this.derivedDirectory.gxujb;
		}

		public mjaeq kcopc()
		{
			return this.kijcf();
		}

		/// <summary>
		/// Generates the real directory, if it is missing.
		/// </summary>
		public void mulri()
		{
			// Once the real directory has been created, every member after that returns at once
			// from here.
			if (this.realDirectory.gxujb != null)
			{
				return;
			}

			// Several threads can reach this point together and each call the factory, but only
			// one result is kept by njyox. The factory must therefore tolerate extra calls whose
			// results are thrown away.
			var directory = this.realDirectoryFactory();
			// A directory that is not pyjhy gets the shared default pqert.jdfxt, so Control is
			// never null when that default is not null. Extension, by contrast, may be null.
			var control = directory as pyjhy ?? pqert.jdfxt;
			var extension = directory as efgxi;
			var info = new RealDirectoryInfo
			{
				Directory = directory, Control = control, Extension = extension
			};
			this.realDirectory.njyox(info, (k, l) => k == null);
		}

		/// <summary>
		/// Returns the virtual file system provider, generating it if it is missing.
		/// </summary>
		/// <returns>Virtual file system provider.</returns>
		private vnyuc GetProvider()
		{
			if (this.provider != null)
			{
				return this.provider;
			}

			var created = this.providerFactory();
			// Only the first provider created is kept; callers that lose the race drop their own
			// and return the winner.
			Interlocked.CompareExchange(ref this.provider, created, null);
			return this.provider;
		}

		/// <summary>
		/// Returns the control part of the real directory.
		/// </summary>
		private pyjhy GetControl()
		{
			this.mulri();
			// mulri has just run, so gxujb is set here and Control comes from the same stored info
			// as Directory.
			return this.realDirectory.gxujb.Control;
		}

		/// <summary>
		/// Returns the extension part of the real directory.
		/// </summary>
		private efgxi GetExtension()
		{
			this.mulri();
			// Extension is null when the real directory is not efgxi, and then ziuiu and bizwj
			// throw NullReferenceException.
			return this.realDirectory.gxujb.Extension;
		}

		public rppwj kgvmh
			{
				get
				{
					this.mulri();
					return this.realDirectory.gxujb.Directory.kgvmh;
				}
			}

		/// <summary>
		/// Backing structure that ensures lazy activation of files and directories.
		/// </summary>
		private class RealDirectoryInfo
		{
			/// <summary>
			/// Backing field for <see cref="Directory" />.
			/// </summary>
			private arifr directory;

			/// <summary>
			/// Backing field for <see cref="Extension" />.
			/// </summary>
			private efgxi extension;

			/// <summary>
			/// Backing field for <see cref="Control" />.
			/// </summary>
			private pyjhy control;

			/// <summary>
			/// Value of directory.
			/// </summary>
			public arifr Directory
			{
				get
				{
					return this.directory;
				}

				set
				{
					this.directory = value;
				}
			}

			/// <summary>
			/// Extension part of the directory.
			/// </summary>
			public efgxi Extension
			{
				get
				{
					return this.extension;
				}

				set
				{
					this.extension = value;
				}
			}

			/// <summary>
			/// Control part of the directory or a default one.
			/// </summary>
			public pyjhy Control
			{
				get
				{
					return this.control;
				}

				set
				{
					this.control = value;
				}
			}
		}
	}
}
