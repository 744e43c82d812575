/*
 * Routes program output to the Spectre.Console AnsiConsole and the Serilog static Log. The static
 * constructor turns on true-colour ANSI output. kshsh switches to plain, colourless output and
 * raises the mlvan flag, which silences rmfsv and bgjtc. rmfsv also prints nothing while any scope
 * from mzakx is open in the current async flow. ysdiw writes each message both to the log and
 * through rmfsv. Markup is escaped before logging, and in some paths stripped first.
 */
using System;
using System.Diagnostics;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;
using Serilog;
using Serilog.Events;
using Spectre.Console;

namespace krqyc;

public static class xeodg // Logger
{
    public const string xeqzs = "DEBUG";

    /// <summary>
    /// Matches opening, closing and colon-suffixed nointeract tags, e.g. "[nointeract:x]" and
    /// "[/nointeract]", so riutn can remove them before the text is parsed as markup.
    /// </summary>
    private static readonly Regex xfkdo = new(@"\[/?nointeract(?::[^\]]*)?\]", RegexOptions.Compiled);
    
    static xeodg()
    {
        nltaa();
        
        // switch off colors in Rider (because it's not very pretty…)
        if (Environment.GetEnvironmentVariable("TERMINAL_EMULATOR") == "JetBrains-JediTerm")
        {
            tlfoi();
        }
    }

    private static bool cwtpa;
    public static bool mlvan => cwtpa;

    public static string riutn(string p0) => xfkdo.Replace(p0, "");

    /// <summary>
    /// Doubling brackets is the Spectre markup escape, so "[red]" becomes "[[red]]" and is kept as
    /// literal text.
    /// </summary>
    public static string ahcny(string p0) => p0.Replace("[", "[[").Replace("]", "]]");

    public static string fzsmo(string p0) => p0.EscapeMarkup();

    public static string brkng(string p0) => p0.RemoveMarkup();
    
    /// <summary>
    /// Renders a message template with its arguments into plain text by logging once through a
    /// throwaway logger. Error passes the default Information minimum level. Single throws unless
    /// the sink collected exactly one event.
    /// </summary>
    public static string yognt(string p0, object[] p1)
    {
        var lc = new LoggerConfiguration();
        var sink = new emrwg();
        lc.WriteTo.Sink(sink);
        var logger = lc.CreateLogger();
        logger.Error(p0, p1);
        return sink.dunml.Single().RenderMessage().Trim();
    }

    /// <summary>
    /// Restores full colour and ANSI output and clears the flag that kshsh sets.
    /// </summary>
    public static void nltaa()
    {
        cwtpa = false;

        AnsiConsole.Profile.Capabilities.ColorSystem = ColorSystem.TrueColor;
        AnsiConsole.Profile.Capabilities.Ansi = true;
    }

    /// <summary>
    /// Sets the flag before changing capabilities, so all rmfsv printing and bgjtc output stops.
    /// </summary>
    public static void kshsh()
    {
        cwtpa = true;

        tlfoi();
        AnsiConsole.Profile.Capabilities.Ansi = false;
    }

    public static void tlfoi()
    {
        AnsiConsole.Profile.Capabilities.ColorSystem = ColorSystem.NoColors;
    }

    private static void otswt(string p0, LogEventLevel p1)
    {
        // Skips the escaping work when the level is disabled.
        if (!fcaxq(p1)) return;
        
        var s = ahcny(p0);
        Log.Write(p1, (Exception)null, s);
    }

    /// <summary>
    /// Unlike otswt, this strips markup before escaping, so "[red]x[/]" is logged as "x" instead of
    /// literal tags.
    /// </summary>
    private static void kwrkk(string p0, LogEventLevel p1)
    {
        if (!fcaxq(p1)) return;
        
        var s = ahcny(p0.RemoveMarkup());
        Log.Write(p1, (Exception)null, s);
    }

    private static bool fcaxq(LogEventLevel p0) => Log.IsEnabled(p0);

    /// <summary>
    /// Stuff to call in between debug prints.
    /// </summary>
    public static class bgjtc
    {
        /// <summary>
        /// Calls to this method, including evaluation of their arguments, are compiled out unless
        /// DEBUG is defined where the call is made.
        /// </summary>
        [Conditional(xeqzs)]
        public static void rswfk(string p0)
        {
            if (!mlvan)
            {
                AnsiConsole.Foreground = Color.Yellow;
                AnsiConsole.WriteLine(p0);
                AnsiConsole.ResetColors();
            }
        }
    }
    
    public static class ojeqx
    {
        [Conditional(krqyc.xeodg.xeqzs)]
        public static void svaph(string p0)
        {
            otswt(p0, LogEventLevel.Debug);
        }
    }
    
    /// <summary>
    /// Printing regardless of the log levels.
    /// </summary>
    public static class mijlw
    {
        public static void vtvuk(string p0)
        {
            AnsiConsole.WriteLine(p0);
        }

        public static void lhtci(string p0)
        {
            AnsiConsole.MarkupLine(riutn(p0));
        }
        
        public static void ojnmz(string p0)
        {
            AnsiConsole.Markup(riutn(p0));
        }
    }

    // for console-related message verbosity
    public static class rmfsv
    {
        /// <summary>
        /// Each call raises a counter in the current async flow and the returned struct lowers it
        /// on Dispose. Nested scopes therefore stack, and output resumes only after the last one is
        /// disposed.
        /// </summary>
        public static IDisposable mzakx()
        {
            zjnzk.Value++;
            return new rgpoz();
        }
        
        public static bool voxgb => zjnzk.Value > 0;
        
        /// <summary>
        /// Because the counter is AsyncLocal, an increment made inside a child async flow does not
        /// reach the caller's flow.
        /// </summary>
        private static readonly AsyncLocal<int> zjnzk = new();

        /// <summary>
        /// Printing requires both that non-interactive mode is off and that no quiet scope is open.
        /// </summary>
        private static bool yienj => !mlvan && !voxgb;

        public static void vypoj(string p0)
        {
            if (yienj)
            {
                mijlw.lhtci(p0);
            }
        }

        public static void yfyjq(string p0)
        {
            if (yienj)
            {
                mijlw.ojnmz(p0);
            }
        }

        public static void oueyx(string p0)
        {
            if (yienj)
            {
                mijlw.lhtci(p0);
            }
        }
        
        public static void oiipt(string p0)
        {
            if (yienj)
            {
                AnsiConsole.WriteLine(p0);
            }
        }

        /// <summary>
        /// Escaping means the text is shown literally in red; sdbzh below does not escape, so any
        /// markup in its text is interpreted.
        /// </summary>
        public static void dqvxt(string p0)
        {
            if (yienj)
            {
                mijlw.lhtci($"[red]{p0.EscapeMarkup()}[/]");
            }
        }

        public static void sdbzh(string p0)
        {
            if (yienj)
            {
                mijlw.lhtci($"[grey]{p0}[/]");
            }
        }
        
        public static void vbwix(string p0)
        {
            if (yienj)
            {
                mijlw.lhtci($"[grey]{p0.EscapeMarkup()}[/]");
            }
        }

        public static void heodl()
        {
            if (yienj)
            {
                AnsiConsole.WriteLine();
            }
        }

        public static void yywzs(string p0)
        {
            if (yienj)
            {
                mijlw.lhtci($"[white]{p0}[/]");
            }
        }

        public static void vsdju(string p0)
        {
            if (yienj)
            {
                mijlw.lhtci($"[white]{p0.EscapeMarkup()}[/]");
            }
        }
        
        private readonly struct rgpoz : IDisposable
        {
            public void Dispose()
            {
                // Disposing the same value twice decrements twice, so each scope must be disposed
                // exactly once.
                zjnzk.Value--;
            }
        }
    }
    
    /// <summary>
    /// Messages shown in the console + redirected to logs.
    /// These should be mostly used for info that the user must know about.
    /// </summary>
    public static class ysdiw
    {
        /// <summary>
        /// Logged at Error with markup stripped, but printed with its markup rendered in white.
        /// </summary>
        public static void uabkl(string p0)
        {
            var s = p0;
            var a = LogEventLevel.Error;
            
            kwrkk(s, a);
            rmfsv.yywzs(p0);
        }
        
        public static void umrxa(string p0)
        {
            var s = p0;
            var a = LogEventLevel.Information;

            otswt(s, a);
            rmfsv.oiipt(p0);
        }
        
        public static void zsiar(string p0)
        {
            var s = p0;
            var a = LogEventLevel.Information;
            
            kwrkk(s, a);
            rmfsv.oueyx(p0);
        }
        
        public static void socyp(string p0)
        {
            var s = p0;
            var a = LogEventLevel.Information;

            otswt(s, a);
            rmfsv.dqvxt(p0);
        }

        public static void dojrr(string p0)
        {
            var s = p0;
            var a = LogEventLevel.Warning;
            
            otswt(s, a);
            rmfsv.vbwix(p0);
        }
        
        public static void dqfmq(string p0)
        {
            var s = p0;
            var a = LogEventLevel.Warning;

            kwrkk(s, a);
            rmfsv.sdbzh(p0);
        }
    }
}
