using System.IO;
using System.Runtime.CompilerServices;
using Xunit;

// The scripts keep their state in statics, as in the app.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

internal static class Setup
{
    /// <summary>Runs before any test: an empty PlayerPrefs file.</summary>
    [ModuleInitializer]
    internal static void Init()
    {
        File.Delete("PlayerPrefs.json");
    }
}
