// Stand-in for Easy Save 3 (ES3, ES3Spreadsheet): keys saved as JSON in a file under
// Application.persistentDataPath, and spreadsheets written to and read from CSV files there.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Text.Json;
using UnityEngine;

public static class ES3
{
    internal static string Path_Of(string filePath) => Path.Combine(Application.persistentDataPath, filePath);

    static Dictionary<string, string> Read_Keys(string filePath)
    {
        if (!File.Exists(Path_Of(filePath)))
            return new Dictionary<string, string>();
        return JsonSerializer.Deserialize<Dictionary<string, string>>(File.ReadAllText(Path_Of(filePath)));
    }

    public static void Save<T>(string key, T value, string filePath)
    {
        Dictionary<string, string> keys = Read_Keys(filePath);
        // The value is serialized with System.Text.Json defaults, which write public properties
        // but not public fields, so a type that keeps its data in fields saves as an empty object
        // here. Easy Save also saves public fields.
        keys[key] = JsonSerializer.Serialize(value);
        File.WriteAllText(Path_Of(filePath), JsonSerializer.Serialize(keys));
    }

    /// <summary>
    /// With no file this throws KeyNotFoundException, where Easy Save throws FileNotFoundException.
    /// </summary>
    public static T Load<T>(string key, string filePath) => JsonSerializer.Deserialize<T>(Read_Keys(filePath)[key]);

    public static bool KeyExists(string key, string filePath) => Read_Keys(filePath).ContainsKey(key);

    public static bool FileExists(string filePath) => File.Exists(Path_Of(filePath));
}

/// <summary>Cells by column and row; a CSV line holds one row.</summary>
public class ES3Spreadsheet
{
    readonly Dictionary<(int, int), string> cells = new Dictionary<(int, int), string>();

    public int ColumnCount { get; private set; }
    public int RowCount { get; private set; }

    public void SetCell<T>(int col, int row, T value)
    {
        cells[(col, row)] = value?.ToString() ?? "";
        ColumnCount = Math.Max(ColumnCount, col + 1);
        RowCount = Math.Max(RowCount, row + 1);
    }

    /// <summary>A cell never set reads as "".</summary>
    public T GetCell<T>(int col, int row) => (T)Convert.ChangeType(cells.GetValueOrDefault((col, row), ""), typeof(T));

    public void Save(string filePath)
    {
        StringBuilder csv = new StringBuilder();
        for (int row = 0; row < RowCount; row++)
        {
            for (int col = 0; col < ColumnCount; col++)
            {
                string cell = GetCell<string>(col, row);
                if (cell.IndexOfAny(new[] { ',', '"', '\n', '\r' }) >= 0)
                    cell = "\"" + cell.Replace("\"", "\"\"") + "\"";
                csv.Append(col == 0 ? "" : ",").Append(cell);
            }
            csv.Append('\n');
        }
        File.WriteAllText(ES3.Path_Of(filePath), csv.ToString());
    }

    public void Load(string filePath)
    {
        string text = File.ReadAllText(ES3.Path_Of(filePath));
        StringBuilder cell = new StringBuilder();
        int col = 0, row = 0;
        bool quoted = false;
        for (int i = 0; i < text.Length; i++)
        {
            char c = text[i];
            if (quoted && c == '"' && i + 1 < text.Length && text[i + 1] == '"')
                cell.Append(text[++i]);
            else if (c == '"')
                quoted = !quoted;
            else if (quoted || (c != ',' && c != '\n' && c != '\r'))
                cell.Append(c);
            else if (c != '\r')
            {
                SetCell(col, row, cell.ToString());
                cell.Clear();
                col = c == ',' ? col + 1 : 0;
                row = c == ',' ? row : row + 1;
            }
        }
        if (cell.Length > 0 || col > 0)
            SetCell(col, row, cell.ToString());
    }
}
