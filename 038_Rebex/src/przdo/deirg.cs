/*
 * Exposes a sub-tree of an inner file system as a rooted namespace whose paths start with "/",
 * mapping each such path to rootPath, plus any UNC prefix, in the inner file system's own form.
 * The constructor splits an optional UNC prefix off the root path and builds two path infos: the
 * inner one and a derived one that this wrapper reports. Every operation resolves its path
 * arguments through resolvePath and then delegates to the same-named member of the inner file
 * system. Relative paths are rejected, except by rgnde, which returns null for them.
 */
using System;

namespace przdo
{
	internal class deirg : kymej
	{
		public deirg(string path, udyuf fileSystem)
		{
			this.inner = fileSystem;
			this.innerPathInfo = fileSystem.bhwjp();
			this.pathInfo = deirg.createPathInfo(this.innerPathInfo);
			// For a root like "\\server\share\dir", the prefix becomes "\\server" and the rest,
			// "\share\dir", is kept as the root path. A root with no backslash after the server
			// name, or with the "\\?" prefix, is rejected.
			if (path.StartsWith("\\\\"))
			{
				int num = path.IndexOf('\\', 2);
				if (num < 0)
				{
					throw new ArgumentException("Invalid pathname.", "path");
				}
				this.uncPrefix = path.Substring(0, num);
				path = path.Substring(num);
				if (this.uncPrefix == string.Empty || this.uncPrefix == "\\\\?")
				{
					throw new ArgumentException("Invalid pathname.", "path");
				}
				if (path == string.Empty)
				{
					throw new ArgumentException("Invalid pathname.", "path");
				}
			}
			else
			{
				this.uncPrefix = string.Empty;
			}
			// Trailing owqmm characters are trimmed so that mapped paths can be appended directly
			// without doubling them.
			this.rootPath = this.innerPathInfo.mjcha(path).TrimEnd(this.innerPathInfo.owqmm);
		}

		private string resolvePath(string path, bool throwIfRelative)
		{
			// Paths are normalized with the wrapper's own path info before the leading "/" is
			// checked.
			path = this.pathInfo.bepux(path, "");
			if (path.Length == 0 || path[0] != '/')
			{
				if (throwIfRelative)
				{
					throw new uwwnd(faivo.cbsvw);
				}
				return null;
			}
			if (path == "/")
			{
				path = this.rootPath;
				// A bare drive root such as "C:" gets a backslash, giving "C:\", and an empty root
				// becomes "\", so that "/" always maps to a directory path.
				if (path.Length == 2 && path[1] == ':')
				{
					path += "\\";
				}
				else if (path.Length == 0)
				{
					path += "\\";
				}
			}
			else
			{
				// For any other path, the inner form is appended to rootPath with no separator
				// inserted, and the UNC prefix is put in front at the end.
				path = this.innerPathInfo.mjcha(path);
				path = this.rootPath + path;
			}
			return this.uncPrefix + path;
		}

		public override dapcs rgnde(string path)
		{
			string fullPath = this.resolvePath(path, false);
			dapcs dapcs = null;
			if (fullPath != null)
			{
				dapcs = this.inner.rgnde(fullPath);
				// The entry for "/" gets its rlbih value set to "*".
				if (dapcs != null && path == "/")
				{
					dapcs.rlbih = "*";
				}
			}
			return dapcs;
		}

		public override dxnos brdcv(string p, string q)
		{
			p = this.resolvePath(p, true);
			return this.inner.brdcv(p, q);
		}

		public override irckp wlcmc(string p, xasig q, dvhnl b)
		{
			p = this.resolvePath(p, true);
			return this.inner.wlcmc(p, q, b);
		}

		public override void daast(string p)
		{
			p = this.resolvePath(p, true);
			this.inner.daast(p);
		}

		public override void gugyb(string p)
		{
			p = this.resolvePath(p, true);
			this.inner.gugyb(p);
		}

		public override void qfpcf(string p)
		{
			p = this.resolvePath(p, true);
			this.inner.qfpcf(p);
		}

		public override void yspvc(string p, dapcs q)
		{
			p = this.resolvePath(p, true);
			this.inner.yspvc(p, q);
		}

		public override void xnkcs(string p, string q)
		{
			// The root itself cannot be the source of this operation. It fails before any path is
			// resolved.
			if (p == "/")
			{
				throw new uwwnd(faivo.hgbor, "Row is read-only.");
			}
			p = this.resolvePath(p, true);
			q = this.resolvePath(q, true);
			this.inner.xnkcs(p, q);
		}

		public override void zubrk(string p, string q)
		{
			if (p == "/")
			{
				throw new uwwnd(faivo.hgbor, "Row is read-only.");
			}
			p = this.resolvePath(p, true);
			q = this.resolvePath(q, true);
			this.inner.zubrk(p, q);
		}

		public override hrhzi bhwjp()
		{
			return this.pathInfo;
		}

		public hrhzi fiwmh()
		{
			return this.innerPathInfo;
		}

		private static hrhzi createPathInfo(hrhzi source)
		{
			char backslash = '\\';
			char slash = '/';
			// Backslash becomes the separator when the inner path info uses it for either ettlm or
			// owqmm; otherwise slash is used.
			char separator = (source.ettlm == backslash || source.owqmm == backslash) ? backslash : slash;
			char[] array = source.lgieq();
			bool backslashAllowed = Array.IndexOf<char>(array, backslash) < 0;
			// The mumex setting is kept only when the separator is slash and backslash is not
			// already in the inner character list.
			bool flag = source.mumex;
			if (flag)
			{
				flag = separator != backslash && backslashAllowed;
			}
			// The new character list starts from the inner list. It then adds '|', control
			// characters 0 to 31, ':' and, when the flag is off under a slash separator,
			// backslash. The dauem checks keep the first four additions from duplicating entries.
			ybaet<char, xeabe<char>> ybaet = iqqoe.osecn<char>(8);
			ybaet.rbirb(array.AsSpan<char>());
			if (!ybaet.dauem('|'))
			{
				ybaet.gzcdp('|');
			}
			for (int i = 0; i < 32; i++)
			{
				char c = (char)i;
				if (!ybaet.dauem(c))
				{
					ybaet.gzcdp(c);
				}
			}
			if (!ybaet.dauem(':'))
			{
				ybaet.gzcdp(':');
			}
			if (!flag && separator != backslash)
			{
				ybaet.gzcdp(backslash);
			}
			return new hrhzi(slash, separator, slash, source.hzfzr, source.vvkdl, ybaet.gjqiz(), flag);
		}

		public vjxgl mrgae(string name)
		{
			return new vjxgl(name, this.rootPath, this.innerPathInfo);
		}

		private readonly string uncPrefix;

		private readonly string rootPath;

		private readonly udyuf inner;

		private readonly hrhzi innerPathInfo;

		private readonly hrhzi pathInfo;
	}
}
