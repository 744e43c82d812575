/*
 * Pairs a name with a base path and a path info, and builds the combined full path lazily on the
 * first read of zemfl.
 */
using System;
using System.IO;

namespace przdo
{
	internal struct vjxgl
	{
		public string blyqm
		{
			get
			{
				return this.name;
			}
		}

		public string zemfl
		{
			get
			{
				string text = this.fullPath;
				if (text == null)
				{
					string relative = this.name;
					// A leading backslash is removed because, where it counts as rooted,
					// Path.Combine would otherwise discard basePath.
					if (relative.StartsWith("\\"))
					{
						relative = relative.Substring(1);
					}
					text = Path.Combine(this.basePath, relative);
					text = text.Replace(this.pathInfo.ettlm, this.pathInfo.owqmm);
					// The cache is written only into the struct instance whose getter runs. A copy
					// computes the path again.
					this.fullPath = text;
				}
				return text;
			}
		}

		public vjxgl(string name, string basePath, hrhzi pathInfo)
		{
			this = default(vjxgl);
			this.name = name;
			this.basePath = basePath;
			this.pathInfo = pathInfo;
			this.fullPath = null;
		}

		private readonly string name;

		private readonly string basePath;

		private readonly hrhzi pathInfo;

		private string fullPath;
	}
}
