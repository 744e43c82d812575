/*
 * Builds F# function values and async workflows for the server's handlers. The lockout handlers
 * take a UserLockoutStore and return a function that applies one store call to whatever username
 * it receives. The loaders map a list of URIs or paths into one load result per item, carrying
 * each outcome as a Result. The public-key parsers convert JSON input into models inside Result
 * values. All of these are built with the default F# async builder.
 */
using System;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Control;
using Microsoft.FSharp.Core;
using Rebex.DorviFen.WA.Shared;

namespace Rebex.DorviFen.WA.Server.Impl;

public static partial class Handlers
{
    /// <summary>
    /// The result is captured once, when the handler is built, and every call returns that same
    /// value, ignoring the unit argument.
    /// </summary>
    public static FSharpFunc<Unit, FSharpAsync<FSharpResult<UsersLockoutResult, string>>> handleGetUsersLockout(FSharpResult<UsersLockoutResult, string> usersLockout) =>
        FSharpFunc<Unit, FSharpAsync<FSharpResult<UsersLockoutResult, string>>>.FromConverter(_ =>
            ExtraTopLevelOperators.DefaultAsyncBuilder.Return(usersLockout));

    public static FSharpFunc<string, Unit> unlockClientLogin(UserLockoutStore lockoutStore) =>
        FSharpFunc<string, Unit>.FromConverter(username =>
        {
            lockoutStore.resetLockout(username);
            // F# represents unit as null at runtime, so returning null is how this lambda yields
            // unit.
            return null;
        });

    public static FSharpFunc<string, Unit> lockClient(UserLockoutStore lockoutStore) =>
        FSharpFunc<string, Unit>.FromConverter(username =>
        {
            lockoutStore.setLockoutEnd(username, null);
            return null;
        });

    /// <summary>
    /// dateTime is fixed when the handler is built and is applied to every username the function is
    /// later called with.
    /// </summary>
    public static FSharpFunc<string, Unit> setLockoutDateTime(UserLockoutStore lockoutStore, DateTime dateTime) =>
        FSharpFunc<string, Unit>.FromConverter(username =>
        {
            lockoutStore.setLockoutEnd(username, dateTime);
            return null;
        });

    public static FSharpAsync<FSharpList<ServerConfiguration.CertificateLoadResult>> loadFromUris(FSharpList<string> uris)
    {
        // Loading happens here, synchronously, before the async is created; asyncReturn only wraps
        // the finished list, so running the workflow repeats no loading.
        var results = ListModule.Map(
            FSharpFunc<string, ServerConfiguration.CertificateLoadResult>.FromConverter(loadCertificate),
            uris);
        return asyncReturn(results);
    }

    private static ServerConfiguration.CertificateLoadResult loadCertificate(string uri)
    {
        // Map converts only a successful certificate, so a failed read passes its error through
        // unchanged into the per-URI result.
        var loaded = Attempt.run<SftpCertificate>(UriReader.openReadAsSftpUri(uri));
        var info = ResultModule.Map(
            FSharpFunc<SftpCertificate, CertificateInfo>.FromConverter(cert => ModelLoading.Certificates.toCertificateInfo(cert.Certificate)),
            loaded);
        return new ServerConfiguration.CertificateLoadResult(uri, info);
    }

    public static FSharpAsync<FSharpList<ServerConfiguration.PrivateKeyLoadResult>> loadFromPaths(FSharpList<string> paths)
    {
        // A fresh KeyFileNames map is created for each call, and a key missing from it turns into
        // None (null) for tryLoadPrivateKey.
        var fileMap = new KeyFileNames();
        var getFileFromMap = FSharpFunc<KeyFileKind, FSharpOption<string>>.FromConverter(key =>
        {
            if (!fileMap.TryGetValue(key, out var file))
            {
                return null;
            }
            return FSharpOption<string>.Some(file);
        });

        // Each path is paired with its description first, so tryLoadPrivateKey receives both the
        // raw path and the parsed info.
        var pathsWithInfo = ListModule.Map(
            FSharpFunc<string, Tuple<string, PrivateKeyPathInfo>>.FromConverter(path =>
                new Tuple<string, PrivateKeyPathInfo>(path, PrivateKeyPath.describe(path))),
            paths);
        var results = ListModule.Map(
            FSharpFunc<Tuple<string, PrivateKeyPathInfo>, ServerConfiguration.PrivateKeyLoadResult>.FromConverter(tupledArg =>
                ModelLoading.PrivateKeys.tryLoadPrivateKey(getFileFromMap, tupledArg.Item1, tupledArg.Item2)),
            pathsWithInfo);
        return asyncReturn(results);
    }

    /// <summary>
    /// Unlike loadFromPaths, Delay defers parsing until the workflow runs, so each run parses data
    /// again.
    /// </summary>
    public static FSharpAsync<FSharpResult<PublicKeyModel[], string>> parseBase64Keys(byte[] data) =>
        ExtraTopLevelOperators.DefaultAsyncBuilder.Delay(
            FSharpFunc<Unit, FSharpAsync<FSharpResult<PublicKeyModel[], string>>>.FromConverter(_ =>
            {
                // An error from parsing passes through and no key is converted; on success every
                // element is mapped, so a three-key array yields three models.
                var parsed = Attempt.run<PublicKeyJson[]>(Utf8Json.parse(data));
                var result = ResultModule.Map(
                    FSharpFunc<PublicKeyJson[], PublicKeyModel[]>.FromConverter(keys =>
                        ArrayModule.Map(
                            FSharpFunc<PublicKeyJson, PublicKeyModel>.FromConverter(ModelLoading.PublicKeys.toPublicKeyModel),
                            keys)),
                    parsed);
                return ExtraTopLevelOperators.DefaultAsyncBuilder.Return(result);
            }));

    public static FSharpAsync<FSharpResult<PublicKeyModel, string>> trimBase64Key(string keyString) =>
        ExtraTopLevelOperators.DefaultAsyncBuilder.Delay(
            FSharpFunc<Unit, FSharpAsync<FSharpResult<PublicKeyModel, string>>>.FromConverter(_ =>
            {
                // Follows the same pattern as parseBase64Keys, but for a single JSON object given
                // as a string.
                var parsed = JsonSerializer.tryDeserializeObject<PublicKeyJson>(keyString);
                var result = ResultModule.Map(
                    FSharpFunc<PublicKeyJson, PublicKeyModel>.FromConverter(ModelLoading.PublicKeys.toPublicKeyModel),
                    parsed);
                return ExtraTopLevelOperators.DefaultAsyncBuilder.Return(result);
            }));

    /// <summary>
    /// Delay yields a workflow that returns the value each time it runs, but the value itself has
    /// already been computed by the caller.
    /// </summary>
    private static FSharpAsync<T> asyncReturn<T>(T value) =>
        ExtraTopLevelOperators.DefaultAsyncBuilder.Delay(
            FSharpFunc<Unit, FSharpAsync<T>>.FromConverter(_ => ExtraTopLevelOperators.DefaultAsyncBuilder.Return(value)));
}
