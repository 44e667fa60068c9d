using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Reads the bot's CSV files into one list per column (the first index of SetCell), each holding
/// that column's cells from row 0 down; a cell that was never set reads as "".
/// </summary>
public class Read_CSV : MonoBehaviour
{
    /// <summary>
    /// A missing settings file is first written with the values in Variables, so every caller gets a
    /// complete sheet.
    /// </summary>
    public static Dictionary<int, List<string>> Read_Bot_Settings()
    {
        if (!ES3.FileExists(Variables.Bot_Settings_File_Location))
        {
            Create_CSV.Save_CSV(Create_CSV.Create_Bot_Settings(false), Variables.Bot_Settings_File_Location);
        }

        return Read_File(Variables.Bot_Settings_File_Location);
    }

    public static Dictionary<int, List<string>> Read_Transaction_History()
    {
        return Read_File(Variables.Transaction_History_File_Location);
    }

    public static Dictionary<int, List<string>> Read_Indicator_Buy_Trade_History()
    {
        return Read_File(Variables.Indicator_Buy_Trade_History_File_Location);
    }

    public static Dictionary<int, List<string>> Read_Indicator_Sell_Trade_History()
    {
        return Read_File(Variables.Indicator_Sell_Trade_History_File_Location);
    }

    static Dictionary<int, List<string>> Read_File(string file_location)
    {
        ES3Spreadsheet sheet = new ES3Spreadsheet();
        sheet.Load(file_location);

        Dictionary<int, List<string>> data = new Dictionary<int, List<string>>();

        for (int col = 0; col < sheet.ColumnCount; col++)
        {
            data.Add(col, new List<string>());

            for (int row = 0; row < sheet.RowCount; row++)
            {
                data[col].Add(sheet.GetCell<string>(col, row));
            }
        }

        return data;
    }
}
