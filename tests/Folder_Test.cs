using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.Json;
using Xunit;

// The scripts keep their state in static fields, so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Runs each test in a new empty folder, with Variables as the app starts in one.</summary>
public abstract class Folder_Test : IDisposable
{
    static Dictionary<FieldInfo, string> start_values;

    protected readonly string Folder = Directory.CreateTempSubdirectory().FullName;

    protected Folder_Test()
    {
        Directory.SetCurrentDirectory(Folder);
        FieldInfo[] fields = typeof(Variables).GetFields(BindingFlags.Public | BindingFlags.Static);
        start_values ??= fields.ToDictionary(field => field, field => JsonSerializer.Serialize(field.GetValue(null), field.FieldType));
        foreach (FieldInfo field in fields)
            field.SetValue(null, JsonSerializer.Deserialize(start_values[field], field.FieldType));
    }

    public void Dispose()
    {
        Directory.SetCurrentDirectory(Path.GetTempPath());
        Directory.Delete(Folder, true);
    }
}
