/*
 * Derives file paths from the running executable: when its name ends in the okngdHb.lyxED suffix,
 * the executable itself becomes fqqak and xgdqy. Otherwise those two are built under bbxgh.pbtsz.
 */
using System;
using System.Diagnostics;
using System.IO;

namespace przdo
{
    public class gbjiu
    {
        public gbjiu()
        {
            // MainModule can be null, and the constructor then throws rather than build paths from
            // nothing.
            var currentProcMainModuleFileName = Process.GetCurrentProcess().MainModule?.FileName;
            if (currentProcMainModuleFileName is null)
            {
                throw new InvalidOperationException("Unable to determine the executable path.");
            }
            var fileName = currentProcMainModuleFileName;
            // Lowercasing makes the suffix check case-insensitive. The early return skips the
            // paths set below.
            if (fileName.ToLowerInvariant().EndsWith(okngdHb.lyxED))
            {
                fqqak = fileName;
                xgdqy = fileName;
                mxiqu = Path.Combine(bbxgh.pbtsz, not9.BmDay);
                xgonn = Path.Combine(bbxgh.pbtsz, okngdHb.gmAens);
                return;
            }

            // On this path mxiqu and xgonn are never assigned and stay null.
            fqqak = Path.Combine(bbxgh.pbtsz, not9.RnDzzm);
            xgdqy = Path.Combine(bbxgh.pbtsz, not9.akryB);
        }
        public string fqqak { get; }
        public string mxiqu { get; }
        public string xgdqy { get; }
        public string xgonn { get; }
        public string mdxun(string prefix, string value)
        {
            // A null prefix returns value unchanged. Otherwise the result is anaV.MdZkZ, then
            // prefix, then anaV.wXWEf, then value.
            return prefix == null ? value : anaV.MdZkZ + prefix + anaV.wXWEf + value;
        }
    }
}
