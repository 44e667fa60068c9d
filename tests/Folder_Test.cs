using System;
using System.IO;
using Xunit;

// The scripts keep their state in static fields, so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Runs each test in a new empty folder, with Variables as at the app's start.</summary>
public abstract class Folder_Test : IDisposable
{
    protected readonly string Folder = Directory.CreateTempSubdirectory().FullName;

    protected Folder_Test()
    {
        Directory.SetCurrentDirectory(Folder);
        typeof(Variables).TypeInitializer.Invoke(null, null);
    }

    public void Dispose()
    {
        Directory.SetCurrentDirectory(Path.GetTempPath());
        Directory.Delete(Folder, true);
    }
}
