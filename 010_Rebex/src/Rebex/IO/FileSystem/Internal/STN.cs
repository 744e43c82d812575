/*
 * Implements the U store on top of a NYM adapter. Every path argument is rewritten by
 * ToOriginalPath before the matching adapter call, and results come back unchanged. Operations
 * taking two paths rewrite both, while RE takes none and passes straight through.
 */
namespace Rebex.IO.FileSystem.Internal
{
	internal class STN : Rebex.IO.U
	{
		private readonly NYM adapter;

		private readonly RN rootPath;

		public STN(NYM originalFsToVfsAdapter)
		{
			if (originalFsToVfsAdapter == null){
				throw new System.ArgumentNullException("originalFsToVfsAdapter");
			}
			adapter = originalFsToVfsAdapter;
			// The base path is read once at construction, from the UG of the VK() node of the
			// adapter's VfsProvider, and every later call converts paths against it.
			rootPath = ((HN)((UN)adapter.VfsProvider).VK()).UG;
		}

		public Rebex.IO.PG QE(string path, string pattern)
		{
			string originalPath = ToOriginalPath(path);
			return adapter.QE(originalPath, pattern);
		}

		public Rebex.IO.L WE(string path, Rebex.IO.AG mode, Rebex.IO.LG access)
		{
			string originalPath = ToOriginalPath(path);
			return adapter.WE(originalPath, mode, access);
		}

		public void AE(string path)
		{
			string originalPath = ToOriginalPath(path);
			adapter.AE(originalPath);
		}

		public void LE(string path)
		{
			string originalPath = ToOriginalPath(path);
			adapter.LE(originalPath);
		}

		public void OE(string path)
		{
			string originalPath = ToOriginalPath(path);
			adapter.OE(originalPath);
		}

		public Rebex.IO.VG DE(string path)
		{
			string originalPath = ToOriginalPath(path);
			return adapter.DE(originalPath);
		}

		public void CE(string path, Rebex.IO.VG info)
		{
			string originalPath = ToOriginalPath(path);
			adapter.CE(originalPath, info);
		}

		public void TE(string sourcePath, string targetPath)
		{
			string originalSourcePath = ToOriginalPath(sourcePath);
			string originalTargetPath = ToOriginalPath(targetPath);
			adapter.TE(originalSourcePath, originalTargetPath);
		}

		public void VE(string sourcePath, string targetPath)
		{
			string originalSourcePath = ToOriginalPath(sourcePath);
			string originalTargetPath = ToOriginalPath(targetPath);
			adapter.VE(originalSourcePath, originalTargetPath);
		}

		public Rebex.IO.BN RE()
		{
			return adapter.RE();
		}

		private string ToOriginalPath(string path)
		{
			// LN.JE resolves path against rootPath, and the OE of that result is what the adapter
			// receives.
			return LN.JE(path, rootPath).OE;
		}
	}
}
