using System;
using System.Threading;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Text;
using Serilog;

namespace grcdc;

/// <summary>
/// Debug logging helpers and text and hex dumps of byte data; every method marked
/// Conditional("DEBUG") is dropped at call sites, arguments included, in builds without DEBUG.
/// </summary>
public static class kzelt
{
    /// <summary>
    /// Zapíše debugovací zprávu do záznamu.
    /// </summary>
    /// <param name="message">Zpráva</param>
    [Conditional("DEBUG")]
    public static void xbfmy(string message)
    {
        Log.Debug(message);
    }

    /// <summary>
    /// Formátuje debugovací zprávu do záznamu.
    /// </summary>
    /// <param name="messageTemplate">Zpráva</param>
    /// <param name="propertyValues">Parametry zprávy</param>
    [Conditional("DEBUG")]
    public static void roqsg(string messageTemplate, params object[] propertyValues)
    {
        Log.Debug(messageTemplate, propertyValues);
    }

    /// <summary>
    /// Zapíše data Span do protokolu.
    /// </summary>
    [Conditional("DEBUG")]
    public static void rjsyp(Span<byte> data)
    {
        Log.Debug(global::af.av(1000), vepcr(data));
    }
    
    /// <summary>
    /// Zapíše debugovací zprávu 'message' do záznamu. Je použita zkrácená forma jména třídy 'objekt', ve které je tato zpráva zapsána. Nepoužívá se statická funkce GetType proto, aby tato funkce fungovala v neaktivním objektu.
    /// </summary>
    [Conditional("DEBUG")]
    public static void vencs(object owner, string message="", [CallerMemberName] string method=default)
    {
        // A null owner is tolerated and logs a null class name; the template is concatenated with
        // message, so braces in message become extra placeholders.
        Log.Debug(global::af.av(1009) + message, owner?.GetType().Name, method);
    }

    /// <summary>
    /// Zapíše debugovací zprávu 'message' do záznamu. Je použita zkrácená forma jména třídy 'ownerType'.
    /// </summary>
    [Conditional("DEBUG")]
    public static void dhhit(Type ownerType, string message="", [CallerMemberName] string method=default)
    {
        // Unlike the object overload, ownerType must not be null or this throws.
        Log.Debug(global::af.av(1009) + message, ownerType.Name, method);
    }

    /// <summary>
    /// Zapíše debugovací zprávu 'message' do záznamu spolu s identifikátorem vlákna. Je použita zkrácená forma jména třídy 'objekt', ve které je tato zpráva zapsána. Nepoužívá se statická funkce GetType proto, aby tato funkce fungovala v neaktivním objektu.
    /// </summary>
    [Conditional("DEBUG")]
    public static void qewyi(object owner, string message="", [CallerMemberName] string method=default)
    {
        Log.Debug(global::af.av(904) + message, owner?.GetType().Name, method, Thread.CurrentThread.ManagedThreadId);
    }
    
    /// <summary>
    /// Inicializuje logování do konzole s minimální úrovní Debug.
    /// </summary>
    public static void fhkhm()
    {
        // MinimumLevel.Debug is needed because Serilog's default minimum is Information, which
        // would hide every call above.
        LoggerConfiguration configuration = new LoggerConfiguration()
            .WriteTo.Console(outputTemplate: global::af.av(945))
            .MinimumLevel.Debug();
        // Replaces the global Log.Logger; a previously assigned logger is not disposed here.
        Log.Logger = configuration.CreateLogger();
    }

    /// <summary>
    /// Printable ASCII 32 to 126 passes through; NUL, CR, LF and every other byte are replaced with
    /// fixed substitutes so raw control bytes never reach the log.
    /// </summary>
    private static string ReadableChar(byte c) // čitelná podoba ASCII, která se nerozlobí v jinak neinteligentních logovadlech
    {
        return c switch
        {
            >= 32 and <= 126 => ((char)c).ToString(),
            0 => global::af.av(883),
            13 => global::af.av(887),
            10 => global::af.av(891),
            _ => global::af.av(895)
        };
    }

    /// <summary>
    /// Vrátí textovou podobu dat, kdy třeba LF a CR je zvlášť ošetřeno kvůli log souborům
    /// </summary>
    public static string bvokc(Span<byte> data)
    {
        StringBuilder builder = new StringBuilder();
        for (var i = 0; i < data.Length; i++)
        {
            builder.Append(ReadableChar(data[i]));
            // A line break follows each LF byte, so the dump keeps the original line structure
            // while the LF itself stays visible.
            bool precedingEol = data[i]==10;
            if (precedingEol) builder.AppendLine();
        }
        return builder.ToString();
    }

    /// <summary>
    /// Převede data na řádky s jednotlivými bajty v levém sloupci a jejich čitelnými znaky v pravém sloupci.
    /// </summary>
    /// <param name="data">Co převést na řádky</param>
    /// <param name="columns">Počet znaků na řádek</param>
    public static string vepcr(Span<byte> data, int columns=32)
    {
        StringBuilder builder = new StringBuilder();
        // Example: 70 bytes with 32 columns give slices of 32, 32 and 6 bytes.
        for (int offset = 0; offset < data.Length; offset += columns)
            // Extract a line of data
            AppendDumpLine(data.Slice(offset, Math.Min(columns, data.Length - offset)));
        return builder.ToString();

        void AppendDumpLine(Span<byte> data)
        {
            // Empty input produces no lines at all, so the result is an empty string.
            if (data.Length==0) return;

            // Add the hex data to the result
            // The last line may be shorter, so it is padded to align the data column
            for (int i = 0; i < columns; i++)
            {
                // A space is inserted before every 16-column group, so 32 columns give two hex
                // blocks.
                if (i % 16 == 0) builder.Append(' '); // tomu je rozumět nějak lépe, tj. oddělí část
                // Missing positions on a short last line are filled so the text column stays
                // aligned with full lines.
                if (i < data.Length) builder.Append(data[i].ToString(global::af.av(773)));
                else builder.Append(global::af.av(770));
            }
         
            // Add the line data
            for (int i = 0; i < data.Length; i++)
            {
                if (i % 16 == 0) builder.Append(' '); // oddělit i v textové části mezerou po 16 znacích - jen v hexa části nestačí
                string atom = ReadableChar(data[i]);
                builder.Append(atom);
            }

            builder.AppendLine();
        }
    }
}
