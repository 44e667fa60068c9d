/*
 * Turns the bot settings held in static Variables fields into an ES3Spreadsheet and writes it to
 * disk. Save_Bot_Settings builds the sheet, saves it to Variables.Bot_Settings_File_Location, then
 * keeps the same sheet in Variables.Bot_Settings. Before building, each indicator weight is
 * rescaled by the number of indicators in use. The indicator labels for this are read back from
 * the saved file through Read_CSV.Read_Bot_Settings, and the matching Variables fields are reached
 * by reflection. The rescaled Converted_ values are what the sheet stores beside each indicator.
 */
using System.Collections.Generic;
using UnityEngine;

public class Create_CSV : MonoBehaviour
{
    public static void Save_Bot_Settings()
    {                
        // Building runs with file_exists true, so the saved file must already be readable for the
        // weight conversion.
        ES3Spreadsheet spreadSheet = Create_Bot_Settings();
        Save_CSV(spreadSheet, Variables.Bot_Settings_File_Location);
        Variables.Bot_Settings = spreadSheet;        
    }

    /// <summary>
    /// Column 0 of each row holds a label and later columns hold values. Rows 0 to 5 hold single
    /// settings, rows 6 to 12 hold a use flag in column 1 and a converted weight in column 2, and
    /// rows 13 to 19 hold indicator parameters in up to four columns. Passing false skips the
    /// conversion, which needs the saved file, so the Converted_ fields are written as they stand.
    /// </summary>
    public static ES3Spreadsheet Create_Bot_Settings(bool file_exists = true)
    {
        if (file_exists == true)
        {
            Convert_Indicator_Weights();
        }

        ES3Spreadsheet spreadSheet = new ES3Spreadsheet();

        // Setup - 1

        spreadSheet.SetCell(0, 0, "Trading_Pair"); spreadSheet.SetCell(0, 1, Variables.Trading_Pair_Value);
        spreadSheet.SetCell(1, 0, "Quantity"); spreadSheet.SetCell(1, 1, Variables.Quantity_Value);
        spreadSheet.SetCell(2, 0, "Timeframe"); spreadSheet.SetCell(2, 1, Variables.Timeframe_Value);
        spreadSheet.SetCell(3, 0, "Wait_Time"); spreadSheet.SetCell(3, 1, Variables.Wait_Time_Value);

        // Setup - 2

        spreadSheet.SetCell(4, 0, "Buy_Threshold"); spreadSheet.SetCell(4, 1, Variables.Buy_Threshold_Value);
        spreadSheet.SetCell(5, 0, "Sell_Threshold"); spreadSheet.SetCell(5, 1, Variables.Sell_Threshold_Value);
        // Rows 6 to 11 and row 12 are read back by index in Convert_Indicator_Weights and
        // Set_Parameters.Calculate_Remaining_Weights, so moving these rows changes which labels
        // those methods find.
        spreadSheet.SetCell(6, 0, "RSI"); spreadSheet.SetCell(6, 1, Variables.Use_RSI_Value); spreadSheet.SetCell(6, 2, Variables.Converted_RSI_Weight_Value);
        spreadSheet.SetCell(7, 0, "MFI"); spreadSheet.SetCell(7, 1, Variables.Use_MFI_Value); spreadSheet.SetCell(7, 2, Variables.Converted_MFI_Weight_Value);
        spreadSheet.SetCell(8, 0, "Bollinger_Bands"); spreadSheet.SetCell(8, 1, Variables.Use_Bollinger_Bands_Value); spreadSheet.SetCell(8, 2, Variables.Converted_Bollinger_Bands_Weight_Value);
        spreadSheet.SetCell(9, 0, "Moving_Average"); spreadSheet.SetCell(9, 1, Variables.Use_Moving_Average_Value); spreadSheet.SetCell(9, 2, Variables.Converted_Moving_Average_Weight_Value);
        spreadSheet.SetCell(10, 0, "Moving_Average_Crossover"); spreadSheet.SetCell(10, 1, Variables.Use_Moving_Average_Crossover_Value); spreadSheet.SetCell(10, 2, Variables.Converted_Moving_Average_Crossover_Weight_Value);
        spreadSheet.SetCell(11, 0, "Support_and_Resistance"); spreadSheet.SetCell(11, 1, Variables.Use_Support_and_Resistance_Value); spreadSheet.SetCell(11, 2, Variables.Converted_Support_and_Resistance_Weight_Value);
        spreadSheet.SetCell(12, 0, "Twitter"); spreadSheet.SetCell(12, 1, Variables.Use_Twitter_Value); spreadSheet.SetCell(12, 2, Variables.Converted_Twitter_Weight_Value);

        spreadSheet.SetCell(13, 0, "RSI_Indicator"); spreadSheet.SetCell(13, 1, Variables.RSI_Timeperiod_Value);
        spreadSheet.SetCell(14, 0, "MFI_Indicator"); spreadSheet.SetCell(14, 1, Variables.MFI_Timeperiod_Value);
        spreadSheet.SetCell(15, 0, "Bollinger_Bands_Indicator"); spreadSheet.SetCell(15, 1, Variables.Bollinger_Bands_Timeperiod_Value); spreadSheet.SetCell(15, 2, Variables.Bollinger_Bands_Lower_Band_STDV_Value); spreadSheet.SetCell(15, 3, Variables.Bollinger_Bands_Upper_Band_STDV_Value);
        spreadSheet.SetCell(16, 0, "Moving_Average_Indicator"); spreadSheet.SetCell(16, 1, Variables.Moving_Average_Timeperiod_Value); spreadSheet.SetCell(16, 2, Variables.Moving_Average_Type_Value);
        spreadSheet.SetCell(17, 0, "Moving_Average_Crossover_Indicator"); spreadSheet.SetCell(17, 1, Variables.Moving_Average_Crossover_Short_Term_Timeperiod_Value); spreadSheet.SetCell(17, 2, Variables.Moving_Average_Crossover_Short_Term_Type_Value); spreadSheet.SetCell(17, 3, Variables.Moving_Average_Crossover_Long_Term_Timeperiod_Value); spreadSheet.SetCell(17, 4, Variables.Moving_Average_Crossover_Long_Term_Type_Value);
        spreadSheet.SetCell(18, 0, "Support_and_Resistance_Indicator"); spreadSheet.SetCell(18, 1, Variables.Support_and_Resistance_Add_Weights_Value); spreadSheet.SetCell(18, 2, Variables.Support_and_Resistance_Filter_Weights_Value); spreadSheet.SetCell(18, 3, Variables.Support_and_Resistance_Filter_Level_Value); spreadSheet.SetCell(18, 4, Variables.Support_and_Resistance_Normalize_Weights_Value);
        spreadSheet.SetCell(19, 0, "Twitter_Indicator"); spreadSheet.SetCell(19, 1, Variables.Twitter_Timeframe_Value);
        
        return spreadSheet;
    }

    public static void Save_CSV(ES3Spreadsheet sheet, string file_location)
    {
        sheet.Save(file_location);
    }

    /// <summary>
    /// Rows 6 to 11 form one pool scaled by Indicators_to_Use, and row 12 forms a second pool
    /// scaled by Sentimental_Indicators_to_Use.
    /// </summary>
    private static void Convert_Indicator_Weights()
    {
        GameObject scriptHolder = GameObject.FindWithTag(Variables.Script_Holder_Tag);
        Dictionary<int, List<string>> botSettings = Read_CSV.Read_Bot_Settings();

        // Convert Indicator Weights

        if (Variables.Indicators_to_Use != 0)
        {
            // This is integer division: 3 indicators give a share of 33, so a weight of 40 becomes
            // 40 / 33 = 1.2121..., stored as 1.21 after the F2 round trip. The zero check keeps
            // this from dividing by zero.
            int share = 100 / Variables.Indicators_to_Use;

            for (int i = 6; i < 12; i++)
            {
                // The saved label becomes a field name, e.g. "RSI" becomes RSI_Weight_Value, with
                // the result going to Converted_RSI_Weight_Value. A label with no such field makes
                // GetField return null, and the call throws.
                string field_name = botSettings[i][0] + "_Weight_Value";
                // The fields are static, so the scriptHolder passed to GetValue and SetValue is
                // ignored.
                float weight = float.Parse(typeof(Variables).GetField(field_name).GetValue(scriptHolder).ToString());
                float converted_weight = weight / share;
                typeof(Variables).GetField("Converted_" + field_name).SetValue(scriptHolder, float.Parse(converted_weight.ToString("F2")));
            }
        }

        // Convert Sentimental Indicator Weights

        if (Variables.Sentimental_Indicators_to_Use != 0)
        {
            int share = 100 / Variables.Sentimental_Indicators_to_Use;

            // This loop covers row 12 only.
            for (int i = 12; i < 13; i++)
            {
                string field_name = botSettings[i][0] + "_Weight_Value";
                float weight = float.Parse(typeof(Variables).GetField(field_name).GetValue(scriptHolder).ToString());
                float converted_weight = weight / share;
                typeof(Variables).GetField("Converted_" + field_name).SetValue(scriptHolder, float.Parse(converted_weight.ToString("F2")));
            }
        }
    }
}
