/*
 * Pairs a virtual path with the prefix, base path and path-format info needed to turn it into a
 * physical path. The physical path is computed on the first read of qrbuq and stored in
 * physicalPath for later reads.
 */
using System;
using System.IO;
using Rebex.IO;

namespace xaaom;

struct adxta
{
    private readonly string virtualPath;
    private readonly string prefix;
    private readonly string basePath;
    private readonly rqhth pathInfo;
    private string physicalPath;

    public string renoa
    {
        get { return this.virtualPath; }
    }

    public string qrbuq
    {
        get
        {
            string result = this.physicalPath;
            if (result == null)
            {
                string text = this.virtualPath;
                // The leading slash is dropped so that Path.Combine appends the virtual path to
                // basePath, instead of treating it as rooted and discarding basePath.
                if (text.StartsWith("/", StringComparison.Ordinal))
                {
                    text = text.Substring(1);
                }
                result = Path.Combine(this.basePath, text);
                // The replacement runs after Path.Combine, so it also covers the separator that
                // Combine inserted.
                result = result.Replace(this.pathInfo.ebjqn, this.pathInfo.xhkzn);
                // The prefix (lbrzp passes its UNC server part) is added last, so the replacement
                // never touches its characters.
                if (this.prefix != null)
                {
                    result = this.prefix + result;
                }
                this.physicalPath = result;
            }
            return result;
        }
    }

    public adxta(string virtualPath, string prefix, string basePath, rqhth pathInfo)
    {
        this.virtualPath = virtualPath;
        this.prefix = prefix;
        this.basePath = basePath;
        this.pathInfo = pathInfo;
        this.physicalPath = null;
    }
}
