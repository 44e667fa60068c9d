/*
 * Static field initializers run in the order written, before the static constructor, so values
 * built from other fields, Exchange_Name, Previous_Use_Sliders and API_Details, rely on the keys,
 * file names and exchange list declared above them. The three settings-menu values and API_Details
 * are read once from Easy Save when the class is first used, and each falls back to a default when
 * its key is missing. The static constructor then builds the four CSV file names from File_Number,
 * and refresh_file_locations must be called again whenever File_Number changes.
 */
using System.Collections.Generic;
using ExchangeApi;
using UnityEngine;

/// <summary>
/// Holds the bot's settings and the app's shared values as static fields; the scripts read and write
/// many of them by name through reflection, so a field's name is part of how it is used.
/// </summary>
public class Variables : MonoBehaviour
{
    // Scenes and Tags

    public static string Transaction_Viewer_Tag = "Transaction Viewer";
    /// <summary>
    /// These two strings are also the scene names that Player.Load compares, so they must match the
    /// names passed to it.
    /// </summary>
    public static string Bot_Configurator_Tag = "Bot Configurator";

    /// <summary>
    /// Tags that scene objects carry; Scenes gives each page template and its placeholder on the
    /// root the same tag.
    /// </summary>
    public static string Script_Holder_Tag = "Script_Holder";
    public static string Transaction_History_Tag = "Transaction_History";
    public static string Transaction_Indicator_History_Tag = "Transaction_Indicator_History";
    public static string Indicator_Selection_Tag = "Indicator_Selection";
    public static string Indicator_Weights_Selection_Tag = "Indicator_Weights_Selection";
    public static string Settings_Menu_Tag = "Settings_Menu";
    public static string Remaining_Indicator_Weights_Tag = "Remaining_Indicator_Weights";

    // Files

    // Easy Save files of the app's settings and of each exchange's API details.
    public static string Default_Settings = "Default_Settings.es3";
    public static string Save_Settings = "Save_Settings.es3";

    // The number of the bot whose files are used, appended to each file name.
    public static string File_Number = "1";
    /// <summary>
    /// These are null until the static constructor runs, which C# does before any static member is
    /// first used, so readers always see them set.
    /// </summary>
    public static string Bot_Settings_File_Location;
    public static string Transaction_History_File_Location;
    public static string Indicator_Buy_Trade_History_File_Location;
    public static string Indicator_Sell_Trade_History_File_Location;

    public static ES3Spreadsheet Bot_Settings;

    // Transaction History Columns

    public static int Transaction_Number = 0;
    public static int Start_Time = 1;
    public static int End_Time = 2;
    public static int Order_Type = 3;
    public static int Pair = 4;
    public static int Quantity = 5;
    public static int Buy_Signal_Strength = 6;
    public static int Sell_Signal_Strength = 7;
    public static int Buy_Price = 8;
    public static int Sell_Price = 9;
    public static int Percentage = 10;
    /// <summary>
    /// Column indexes into the transaction history sheet, Transaction_Number 0 to PNL 11; with
    /// Read_CSV's per-column dictionary, data[Variables.PNL] is the PNL column.
    /// </summary>
    public static int PNL = 11;

    public static int Indicator_Trade_History_Transaction_Number = 0;

    // Main Variables

    public static string Trading_Pair_Value = "BTCUSDT";
    public static float Quantity_Value = 0.01f;
    /// <summary>
    /// The default is one of the choices in the list below, Timeframe_Values[4].
    /// </summary>
    public static string Timeframe_Value = "1h";
    public static List<string> Timeframe_Values = new List<string> { "1m", "5m", "15m", "30m", "1h", "4h", "1d" };
    public static int Wait_Time_Value = 60;

    // Trading Strategy

    public static bool Use_Trading_Strategy_1 = false;
    /// <summary>
    /// Both thresholds default to 0.6, inside the 0 to 1 range that the minimum and maximum fields
    /// give.
    /// </summary>
    public static float Buy_Threshold_Value = 0.6f;
    public static float Sell_Threshold_Value = 0.6f;
    public static float Buy_Threshold_Minimum = 0f;
    public static float Buy_Threshold_Maximum = 1f;
    public static float Sell_Threshold_Minimum = 0f;
    public static float Sell_Threshold_Maximum = 1f;

    // Indicator Selection

    public static bool Use_RSI_Value = false;
    public static bool Use_MFI_Value = false;
    public static bool Use_Bollinger_Bands_Value = false;
    public static bool Use_Moving_Average_Value = false;
    public static bool Use_Moving_Average_Crossover_Value = false;
    public static bool Use_Support_and_Resistance_Value = false;
    public static bool Use_Twitter_Value = false;

    // Indicator Weights, as percentages of their group

    public static float RSI_Weight_Value = 0;
    public static float MFI_Weight_Value = 0;
    public static float Bollinger_Bands_Weight_Value = 0;
    public static float Moving_Average_Weight_Value = 0;
    public static float Moving_Average_Crossover_Weight_Value = 0;
    public static float Support_and_Resistance_Weight_Value = 0;
    public static float Twitter_Weight_Value = 0;

    // Indicator Weights as saved, see Create_CSV.Convert_Indicator_Weights

    public static float Converted_RSI_Weight_Value = 0;
    public static float Converted_MFI_Weight_Value = 0;
    public static float Converted_Bollinger_Bands_Weight_Value = 0;
    public static float Converted_Moving_Average_Weight_Value = 0;
    public static float Converted_Moving_Average_Crossover_Weight_Value = 0;
    public static float Converted_Support_and_Resistance_Weight_Value = 0;
    public static float Converted_Twitter_Weight_Value = 0;

    public static int Indicators_to_Use = 0;
    public static int Sentimental_Indicators_to_Use = 0;
    /// <summary>
    /// Both start at 100, the whole of a group before any weight is given.
    /// </summary>
    public static float Remaining_Indicator_Weights = 100;
    public static float Remaining_Sentimental_Indicator_Weights = 100;

    // Indicator Settings

    public static int RSI_Timeperiod_Value = 14;
    public static int MFI_Timeperiod_Value = 14;

    public static int Bollinger_Bands_Timeperiod_Value = 20;
    public static float Bollinger_Bands_Lower_Band_STDV_Value = 2f;
    public static float Bollinger_Bands_Upper_Band_STDV_Value = 2f;

    public static int Moving_Average_Timeperiod_Value = 50;
    /// <summary>
    /// The default types are entries of their lists: SMA is index 0 and EMA index 1.
    /// </summary>
    public static string Moving_Average_Type_Value = "SMA";
    public static List<string> Moving_Average_Type_Values = new List<string> { "SMA", "EMA", "WMA" };

    public static int Moving_Average_Crossover_Short_Term_Timeperiod_Value = 50;
    public static string Moving_Average_Crossover_Short_Term_Type_Value = "EMA";
    public static List<string> Moving_Average_Crossover_Short_Term_Type_Values = new List<string> { "SMA", "EMA", "WMA" };
    public static int Moving_Average_Crossover_Long_Term_Timeperiod_Value = 200;
    public static string Moving_Average_Crossover_Long_Term_Type_Value = "SMA";
    public static List<string> Moving_Average_Crossover_Long_Term_Type_Values = new List<string> { "SMA", "EMA", "WMA" };

    public static bool Support_and_Resistance_Add_Weights_Value = true;
    public static bool Support_and_Resistance_Filter_Weights_Value = false;
    public static float Support_and_Resistance_Filter_Level_Value = 0.5f;
    public static bool Support_and_Resistance_Normalize_Weights_Value = true;

    /// <summary>
    /// "1d" is Twitter_Timeframe_Values[2].
    /// </summary>
    public static string Twitter_Timeframe_Value = "1d";
    public static List<string> Twitter_Timeframe_Values = new List<string> { "1h", "4h", "1d", "1w" };

    // UI State

    // 0 Main Variables, 1 Indicator Selection, 2 Sentimental Indicator Selection, 3 Trading Strategy
    public static int Current_Selected_Section = 0;

    // Settings Menu, kept in Default_Settings under these keys

    public static string Exchange_Name_Key = "Exchange_Name";
    public static string Use_Sliders_Key = "Use_Sliders";
    public static string Ignore_Last_Order_Key = "Ignore_Last_Order";

    // Possible_Exchanges[12] needs an API passphrase as well.
    public static List<string> Possible_Exchanges = new List<string> { "Binance", "BinanceUS", "Coinbase", "Kraken", "KuCoin", "Bitfinex", "Bitstamp", "Gemini", "Huobi", "OKX", "Bybit", "Gateio", "CryptoCom" };

    /// <summary>
    /// Falls back to Possible_Exchanges[0], Binance, when Default_Settings has no saved name;
    /// Possible_Exchanges must stay declared above this line, or it is still null here.
    /// </summary>
    public static string Exchange_Name = ES3.KeyExists(Exchange_Name_Key, Default_Settings) ? ES3.Load<string>(Exchange_Name_Key, Default_Settings) : Possible_Exchanges[0];
    /// <summary>
    /// Sliders are on and Ignore_Last_Order is off unless Default_Settings holds other saved
    /// values.
    /// </summary>
    public static bool Use_Sliders = ES3.KeyExists(Use_Sliders_Key, Default_Settings) ? ES3.Load<bool>(Use_Sliders_Key, Default_Settings) : true;
    /// <summary>
    /// Copies the loaded Use_Sliders, so the two start equal; it must stay below Use_Sliders to get
    /// the loaded value rather than false.
    /// </summary>
    public static bool Previous_Use_Sliders = Use_Sliders;
    public static bool Ignore_Last_Order = ES3.KeyExists(Ignore_Last_Order_Key, Default_Settings) ? ES3.Load<bool>(Ignore_Last_Order_Key, Default_Settings) : false;

    // Per exchange: status ("0" none, "1" some, "2" all keys set), public key, private key, passphrase.
    public static Dictionary<string, List<string>> API_Details = Load_API_Details();

    // Trading pairs the exchange accepted; nothing fills it when the app starts.
    public static List<TradingPair> Submitted_Trading_Pairs = new List<TradingPair>();

    static Variables()
    {
        refresh_file_locations();
    }

    /// <summary>
    /// Example: with File_Number "2" the files become Bot_Settings2.csv, Transaction_History2.csv,
    /// Indicator_Buy_Trade_History2.csv and Indicator_Sell_Trade_History2.csv.
    /// </summary>
    public static void refresh_file_locations()
    {
        Bot_Settings_File_Location = "Bot_Settings" + File_Number + ".csv";
        Transaction_History_File_Location = "Transaction_History" + File_Number + ".csv";
        Indicator_Buy_Trade_History_File_Location = "Indicator_Buy_Trade_History" + File_Number + ".csv";
        Indicator_Sell_Trade_History_File_Location = "Indicator_Sell_Trade_History" + File_Number + ".csv";
    }

    /// <summary>
    /// Gives every exchange in Possible_Exchanges exactly one entry: the list saved under its name
    /// in Save_Settings as it is, or four defaults meaning no keys are set.
    /// </summary>
    static Dictionary<string, List<string>> Load_API_Details()
    {
        Dictionary<string, List<string>> api_details = new Dictionary<string, List<string>>();

        foreach (string exchange in Possible_Exchanges)
        {
            if (ES3.KeyExists(exchange, Save_Settings))
            {
                api_details.Add(exchange, ES3.Load<List<string>>(exchange, Save_Settings));
            }

            else
            {
                api_details.Add(exchange, new List<string> { "0", "", "", "" });
            }
        }

        return api_details;
    }
}
