/*
 * Hands out command invokers that all share one lazily created ResourceKeys, and decrypts an
 * embedded resource stream.
 */
using System;
using System.IO;
using System.Runtime.CompilerServices;

internal static class ResourceStore
{
    private static ResourceKeys keys;

    /// <summary>
    /// Synchronized, so concurrent first calls create only one ResourceKeys, though each call still
    /// returns a new invoker.
    /// </summary>
    [MethodImpl(MethodImplOptions.Synchronized)]
    public static CommandInvoker GetSource()
    {
        return keys == null ? new CommandInvoker(keys = new ResourceKeys()) : new CommandInvoker(keys);
    }

    public static string GetResourceName()
    {
        return StringResources.GetString(1031701785);
    }

    /// <summary>
    /// Thread-static, so each thread decrypts and caches its own stream on first use.
    /// </summary>
    [ThreadStatic] private static Stream resourceStream;

    public static Stream GetResourceStream()
    {
        if (resourceStream == null) resourceStream = StreamDecryptor.DecryptStream(typeof(ResourceStore).Assembly.GetManifestResourceStream("81b738d9bd6445ad1ae9283e172343c0"), new byte[128], GetResourceName());
        return resourceStream;
    }
}
