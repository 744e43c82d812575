/*
 * Converts an rffld into a VFileInfo through its cigvs method, after rejecting a null argument
 * with ArgumentNullException.
 */
using briletia.ekyba;
using k = global::k;

namespace briletia
{
    public static class FileInfoExtensions
    {
        public static VFileInfo ToVFileInfo(this rffld fileInfo)
        {
            if (fileInfo == default)
            {
                throw new System.ArgumentNullException(k.z(16900));
            }

            return fileInfo.cigvs();
        }
    }
}
