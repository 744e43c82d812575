/*
 * Turns a command line into an instance of one of several candidate option classes. A single
 * string is first split with the Windows CommandLineToArgvW function; the arguments are tokenized
 * once and each type gets its own stack from Token.CreateTokenStack. The first type that binds
 * without errors is created, filled and returned as Parsed. Otherwise a single highest-scoring
 * partial match is still created and returned inside NotParsed with its errors.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using Rebex.CmdParse.Errors;
using Rebex.CmdParse.Tokens;

namespace Rebex.CmdParse
{
    public class Parser
    {
        [DllImport("shell32.dll", SetLastError = true)]
        static extern IntPtr CommandLineToArgvW(
            [MarshalAs(UnmanagedType.LPWStr)] string lpCmdLine,
            out int pNumArgs);

        private static string[] CommandLineToArgs(string commandLine)
        {
            // Blank input gives no arguments without calling into shell32.
            if (string.IsNullOrWhiteSpace(commandLine))
            {
                return new string[] { };
            }
            int argc;
            var argv = CommandLineToArgvW(commandLine, out argc);
            if (argv == IntPtr.Zero)
                throw new System.ComponentModel.Win32Exception();
            try
            {
                var args = new string[argc];
                for (var i = 0; i < args.Length; i++)
                {
                    // argv points to an array of argc string pointers, read one pointer width at a
                    // time.
                    var p = Marshal.ReadIntPtr(argv, i * IntPtr.Size);
                    args[i] = Marshal.PtrToStringUni(p);
                }

                return args;
            }
            finally
            {
                // The native argument block is released here even if reading the strings throws.
                Marshal.FreeHGlobal(argv);
            }
        }

        public static ParseResult Parse(Type[] allowedTypes, string command)
        {
            return Parse(allowedTypes, command, ParserOptions.Default);
        }

        public static ParseResult Parse(Type[] allowedTypes, string command, ParserOptions options)
        {
            var args = CommandLineToArgs(command);
            return Parse(allowedTypes, args, options);
        }


        private static object CreateInstance(BindingResult binding)
        {
            // Activator.CreateInstance needs a public parameterless constructor on the options
            // type.
            var ret = Activator.CreateInstance(binding.Type)!;
            binding.Bind(ret);
            return ret;
        }

        public static ParseResult Parse(Type[] allowedTypes, string[] command)
        {
            return Parse(allowedTypes, command, ParserOptions.Default);
        }

        public static ParseResult Parse(Type[] allowedTypes, string[] command, ParserOptions options)
        {
            var tokens = Token.Tokenize(command);
            IList<BindingResult> results = new List<BindingResult>();
            // Order matters: the first successful type wins even if a later one would score
            // higher.
            foreach (var type in allowedTypes)
            {
                var bindings = ClassBindingGenerator.GetBindings(type, Token.CreateTokenStack(tokens), options);
                if (bindings.Success)
                {
                    return new Parsed(CreateInstance(bindings), new System.Collections.ObjectModel.ReadOnlyCollection<IError>(bindings.Warnings));
                }
                results.Add(bindings);
            }

            // An empty allowedTypes array gives a NotParsed with no binding result.
            if (results.Count == 0)
            {
                return new NotParsed();
            }

            var maxScore = results.Max(br => br.Score);
            var matches = results.Where(br => br.Score == maxScore).ToArray();
            // With ties at 1000 or more, results carrying VerbMissingError are dropped; e.g. two
            // types tied at 1000, one still expecting a second verb, leaves only the other.
            if (matches.Length > 1 && matches[0].Score >= ClassBindingGenerator.BinderScoreVerb)
            {
                // This is verb input case, where users are willing to more augmented input over simpler input.
                // We filter out any version of input that yield missing verb errors, since that is anyways not available.
                matches = matches.Where(bm => !bm.Errors.Any(err => err is VerbMissingError)).ToArray();
            }
            // Several or no remaining matches give a NotParsed with neither binding result nor
            // instance.
            if (matches.Length == 1)
            {
                return new NotParsed(matches[0], CreateInstance(matches[0]));
            }
            return new NotParsed();
        }
    }
}
