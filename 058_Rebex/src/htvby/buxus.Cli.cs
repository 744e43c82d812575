/*
 * Parses command-line arguments into a verb result, then turns that result into a command to run
 * or into a manual page to show. TryGetCommand shows the fallback page when the result has no verb
 * options, and shows a help page when help was requested. Otherwise it either reports the result's
 * items and returns its verb options, or reports errors and returns false. A page name starting
 * with one of two prefixes becomes a subdirectory path before the file is read from kjmab.sqtrx.
 */
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;

using Spectre.Console;

using Rebex.SftpServer.Cli;
using htvby;

namespace htvby;

public static class CommandLineHelper
{
    public static qtiwl Parse(System.Type[] types, string[] args)
    {
        var options = new eugzp()
        {
            onqtn = false,
            wfkmb = true,
            bmnue = true
        };
        return xhtyo.zhmfp(types, args, options);
    }

    public static bool TryGetCommand(qtiwl result, string fallbackManPageFileName, out Rebex.SftpServer.Cli.VerbOptionsBase? cmd)
    {
        cmd = null;
        Rebex.SftpServer.Cli.VerbOptionsBase options = (Rebex.SftpServer.Cli.VerbOptionsBase)result.wxqua;
        // With no verb options there is nothing to run, so the fallback page is shown and false is
        // returned.
        if (options == null)
        {
            CommandLineHelper.ShowManPage(fallbackManPageFileName);
            return false;
        }

        if (options.Help)
        {
            string s;
            if (options.ManPageFileName != null)
                s = CommandLineHelper.ResolveManPageFileName(options.ManPageFileName);
            else
                s = fallbackManPageFileName;

            CommandLineHelper.ShowManPage(s);
            // Help counts as handled: true is returned while cmd stays null, so callers must check
            // cmd before running it.
            return true;
        }

        switch (result)
        {
            case cgtoh rsf:
            {
                foreach (var item in rsf.vhxwn)
                {
                    buxus.ekvuy.nujgr(item.ToString());
                }
                cmd = (Rebex.SftpServer.Cli.VerbOptionsBase)rsf.wxqua;
                return true;
            }
            case uxkdj paf:
            {
                foreach (var item in paf.oufut.begaz)
                {
                    buxus.ekvuy.yipsv(item.ToString());
                }
                // EscapeMarkup keeps brackets in the text from being read as Spectre.Console
                // markup tags.
                buxus.ekvuy.gknip(ai.ay(585) + waokl.yuigt(paf.oufut.tjyie, ai.ay(628)).EscapeMarkup() + ai.ay(12801));
                buxus.ekvuy.gknip(ai.ay(637) + waokl.htomr(paf.oufut.tjyie, ai.ay(628)).EscapeMarkup() + ai.ay(614));
                return false;
            }
            default:
                // Any other result type is not supported.
                throw new System.NotSupportedException();
        }
    }

    private static string ResolveManPageFileName(string manPageFileName)
    {
        CommandLineHelper.ManPageName name;
        name.Value = manPageFileName;
        // The first prefix is tried before the second, and a name matching neither is returned
        // unchanged.
        string? s = CommandLineHelper.TryStripPrefix(ai.ay(537), ref name);
        if (s != null)
            return s;
        s = CommandLineHelper.TryStripPrefix(ai.ay(628), ref name);
        if (s != null)
            return s;
        return name.Value;
    }

    public static void ShowManPage(string manPageFileName)
    {
        string path = System.IO.Path.Combine(kjmab.sqtrx, manPageFileName + ai.ay(516));
        obrbx.nqono(System.IO.File.ReadAllText(path), null);
    }

    private static string? TryStripPrefix(string prefix, ref CommandLineHelper.ManPageName state)
    {
        bool start = state.Value.StartsWith(prefix + ai.ay(520));
        // For a three-character prefix, the text from index 4 on is kept as the file part.
        if (start)
            return System.IO.Path.Combine(prefix, state.Value.Substring(prefix.Length + 1));
        return null;
    }

    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Auto)]
    private struct ManPageName
    {
        public string Value;
    }
}
