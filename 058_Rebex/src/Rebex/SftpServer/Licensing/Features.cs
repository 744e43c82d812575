/*
 * Keeps one process-wide stack of enabled features. Enable pushes each given feature and returns a
 * disposable that pops the same number of entries, so nested Enable scopes must be disposed in
 * reverse order. IsEnabled looks for the feature anywhere in the stack.
 */
namespace Rebex.SftpServer.Licensing
{
    using System;
    using System.Collections.Generic;
    using System.Reactive.Disposables;

    public static class Features
    {
        private static readonly Stack<Feature> CurrentFeatures = new Stack<Feature>();
        public static string InjectedSecretString = "abcdef";

        public static bool IsEnabled(Feature feature)
        {
            return CurrentFeatures.Contains(feature);
        }

        public static IDisposable Enable(params Feature[] features)
        {
            foreach (var f in features)
            {
                CurrentFeatures.Push(f);
            }

            return Disposable.Create(() =>
            {
                for (var i = 0; i < features.Length; i++)
                {
                    CurrentFeatures.Pop();
                }
            });
        }
    }
}
