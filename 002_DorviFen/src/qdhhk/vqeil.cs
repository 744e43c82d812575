/*
 * Runs the startup checks for the server. It puts missing configuration files in place from
 * templates, parses the YAML configuration and the web configuration, builds a Windsor container,
 * and then checks rules, users and a handler resolved from that container. jmuqw fixes this order:
 * the files must be copied before they are parsed, and the later checks need the container. Each
 * step runs through bbwyv with the shared Output and a label. YAML failures are turned into short
 * messages that give the line of the fault, and are then rethrown.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization;
using System.Text.RegularExpressions;
using Castle.MicroKernel;
using Castle.Windsor;
using FluentValidation;
using FluentValidation.Results;
using Rebex.SftpServer.WebConfig;
using YamlDotNet.Core;

namespace qdhhk;

public static class vqeil
{
    private static readonly qibob Output = rublo.byexo;

    /// <summary>
    /// Group 1 of a match is the part of a SerializationException message that goes into the
    /// report.
    /// </summary>
    private static readonly Regex SerializationMessagePattern = new Regex(m.ae(30683), RegexOptions.Compiled);

    public static void uocdo()
    {
        bbwyv.vsjej(Output, m.ae(30020),
            delegate
            {
                try
                {
                    // The text goes to ofwwb.nrcua with true; only YAML errors get the custom
                    // report, and other exceptions pass through as they are.
                    ofwwb.nrcua(File.ReadAllText(kugac.tzknm), true);
                }
                catch (YamlException ex)
                {
                    ReportYamlError(ex);
                    xtxzb.tcgzy(ex);
                    // A bare throw keeps the original stack trace after the report.
                    throw;
                }
            });
    }

    public static void yfxje()
    {
        bbwyv.vsjej(Output, m.ae(30033),
            delegate
            {
                try
                {
                    WebConfiguration webConfiguration = WebConfiguration.LoadOrDefault(kugac.qxqoa);
                    heyal validator = new heyal();
                    // Throws a FluentValidation ValidationException when heyal finds faults; that
                    // is not a YamlException, so it is not reported here.
                    validator.ValidateAndThrow(webConfiguration);
                }
                catch (YamlException ex)
                {
                    ReportYamlError(ex);
                    xtxzb.tcgzy(ex);
                    throw;
                }
            });
    }

    public static void nwlsn(IKernel kernel)
    {
        bbwyv.vsjej(Output, m.ae(29993), delegate
        {
            tasnz handler = xkhbq.dfhpe<tasnz>(kernel);
            handler.eytki();
        });
    }

    public static void orlpw(raflm rules)
    {
        bbwyv.vsjej(Output, m.ae(29958), delegate
        {
            fhzvh.pxpng(rules);
        });
    }

    /// <summary>
    /// fhzvh.xlurg checks each user against the validator, the predicate given to bbwyv.ocdqo holds
    /// when nothing is returned, and kjzza then receives whatever was found.
    /// </summary>
    public static void irjke(IEnumerable<iukro> users, IValidator<iukro> validator)
    {
        (string, IList<ValidationFailure>)[] results = bbwyv.ocdqo<(string, IList<ValidationFailure>)[]>(Output, m.ae(29932),
            () => fhzvh.xlurg(users, validator),
            found => found.Length == 0);
        fhzvh.kjzza(results);
    }

    public static void miuoo(bool askUser)
    {
        // An existing configuration file is left alone, and none of the follow-up work runs.
        if (!File.Exists(kugac.tzknm))
        {
            bbwyv.vsjej(Output, m.ae(29947),
                delegate
                {
                    File.Copy(Path.Join(kugac.sfpzr, m.ae(30603)), kugac.tzknm);
                });

            // Interactive runs ask through Output.spdjn, defaulting to true, before calling
            // xutgk.ewycp on xnfhs; unattended runs make that call unless zgvvw already returns
            // true.
            if (askUser)
            {
                if (Output.spdjn(m.ae(29870), true))
                {
                    xutgk.ewycp(kugac.xnfhs, true);
                }

                return;
            }

            if (zgvvw())
            {
                return;
            }

            xutgk.ewycp(kugac.xnfhs, true);
        }
    }

    public static void xtgvm()
    {
        if (!File.Exists(kugac.jacpk))
        {
            bbwyv.vsjej(Output, m.ae(29885),
                delegate
                {
                    File.Copy(Path.Join(kugac.sfpzr, m.ae(30567)), kugac.jacpk);
                });
        }
    }

    public static void yzdmh()
    {
        if (!File.Exists(kugac.qxqoa))
        {
            bbwyv.vsjej(Output, m.ae(29851),
                delegate
                {
                    File.Copy(Path.Join(kugac.sfpzr, m.ae(30583)), kugac.qxqoa);
                });
        }
    }

    /// <summary>
    /// False when the xnfhs directory is missing; otherwise the bcawg flag of the state that
    /// dabwj.lcbbk reads.
    /// </summary>
    internal static bool zgvvw()
    {
        if (!Directory.Exists(kugac.xnfhs))
        {
            return false;
        }

        sgmky state = dabwj.lcbbk(kugac.xnfhs);
        return state.bcawg;
    }

    private static void ReportYamlError(YamlException exception)
    {
        Exception? inner = exception.InnerException;
        string? text;
        // Each case builds a short message from the line where the YAML fault starts; null means
        // no case fits, and the fallback below is used instead.
        switch (inner)
        {
            case SerializationException:
                // A SerializationException whose message does not match the pattern goes to the
                // fallback.
                if (SerializationMessagePattern.IsMatch(inner.Message))
                {
                    text = $"{m.ae(29772)}{SerializationMessagePattern.Match(inner.Message).Groups[1].Value}{m.ae(29740)}{exception.Start.Line}";
                    break;
                }

                text = null;
                break;
            case InvalidCastException:
                text = $"{m.ae(29747)}{exception.Start.Line}{m.ae(29706)}";
                break;
            case ArgumentException:
                // Only ArgumentExceptions whose message contains the given text get the short
                // form; derived types such as ArgumentNullException also land in this case.
                if (exception.InnerException?.Message.Contains(m.ae(29704)) == true)
                {
                    text = $"{m.ae(29747)}{exception.Start.Line}{m.ae(30693)}{inner.Message}{m.ae(29706)}";
                    break;
                }

                text = null;
                break;
            case FormatException:
                text = $"{m.ae(30688)}{exception.Start.Line}{m.ae(30693)}{inner.Message}{m.ae(29706)}";
                break;
            case OverflowException:
                text = $"{m.ae(30688)}{exception.Start.Line}{m.ae(30693)}{inner.Message}{m.ae(29706)}";
                break;
            default:
                text = null;
                break;
        }

        // The fallback prints the full exception text, then the inner message if there is one.
        if (text == null)
        {
            kzqao(exception.ToString());
            if (exception.InnerException != null)
            {
                kzqao(exception.InnerException.Message);
            }

            return;
        }

        kzqao(text);
    }

    internal static void kzqao(string message)
    {
        qoxgo.actlx.btxdo(message);
    }

    public static IKernel fggqi()
    {
        return bbwyv.ocdqo<IWindsorContainer>(Output, m.ae(30658),
            delegate
            {
                // The new container passes through xkhbq.mrpxt and then haqbu.tckhu with an ncbgu;
                // only its Kernel is returned, and no predicate is given.
                return haqbu.tckhu(xkhbq.mrpxt(new WindsorContainer()), new ncbgu());
            }, null).Kernel;
    }

    public static void jmuqw(bool askUser)
    {
        // The three copy steps come first so that the two parse steps find their files.
        miuoo(askUser);
        xtgvm();
        yzdmh();
        uocdo();
        yfxje();
        IKernel kernel = fggqi();
        try
        {
            mpakj mpakj = kernel.Resolve<mpakj>();
            raflm raflm = kernel.Resolve<raflm>();
            IValidator<iukro> validator = kernel.Resolve<IValidator<iukro>>();
            orlpw(raflm);
            irjke(mpakj.qwlmd(), validator);
            nwlsn(kernel);
        }
        finally
        {
            // The kernel is disposed even when one of the checks throws.
            kernel?.Dispose();
        }
    }
}
