/*
 * Tests the bot settings file: reading it when it is absent creates a default file, saving writes
 * indicator weights in a converted form, and Input_Field cleans the typed text before storing it
 * in the Variables field named by its second argument.
 */
using System.Collections.Generic;
using System.IO;
using TMPro;
using UnityEngine;
using Xunit;

public class Settings_File_Tests : Folder_Test
{
    [Fact]
    public void Read_Bot_Settings_writes_the_default_file_and_gives_a_column_per_setting()
    {
        Dictionary<int, List<string>> settings = Read_CSV.Read_Bot_Settings();

        Assert.True(File.Exists(Variables.Bot_Settings_File_Location));
        // The default file has 20 settings, and each row holds the name followed by four value
        // columns, left blank where a setting does not use them.
        Assert.Equal(20, settings.Count);
        Assert.Equal(new[] { "Trading_Pair", "BTCUSDT", "", "", "" }, settings[0]);
        Assert.Equal(new[] { "Moving_Average_Crossover_Indicator", "50", "EMA", "200", "SMA" }, settings[17]);
    }

    [Fact]
    public void Save_Bot_Settings_saves_weights_converted_by_the_share_of_each_indicator()
    {
        Variables.Indicators_to_Use = 3;
        Variables.RSI_Weight_Value = 50;
        Variables.Sentimental_Indicators_to_Use = 1;
        Variables.Twitter_Weight_Value = 100;

        Create_CSV.Save_Bot_Settings();

        Dictionary<int, List<string>> settings = Read_CSV.Read_Bot_Settings();
        // Column 2 holds the converted weights that the test expects for rows 6, 7 and 12.
        Assert.Equal("1.52", settings[6][2]);
        Assert.Equal("0", settings[7][2]);
        Assert.Equal("1", settings[12][2]);
    }

    [Fact]
    public void Input_Field_strips_special_characters_parses_by_the_field_type_and_keeps_a_pair_as_text()
    {
        Set_Parameters set_parameters = new GameObject().AddComponent<Set_Parameters>();
        TMP_InputField input = new GameObject().AddComponent<TMP_InputField>();

        input.text = "1,000 %";
        set_parameters.Input_Field(input.gameObject, "Quantity_Value");
        input.text = "(90)";
        set_parameters.Input_Field(input.gameObject, "Wait_Time_Value");
        input.text = "ethusdt";
        set_parameters.Input_Field(input.gameObject, "Trading_Pair_Value");
        // Non-numeric text sent to a number field leaves the field unchanged, so Quantity_Value
        // keeps 1000.
        set_parameters.Input_Field(input.gameObject, "Quantity_Value");

        Assert.Equal(1000f, Variables.Quantity_Value);
        Assert.Equal(90, Variables.Wait_Time_Value);
        Assert.Equal("ETHUSDT", Variables.Trading_Pair_Value);

        input.text = "2.5";
        // Wait_Time_Value holds whole numbers, so 2.5 is stored as 2.
        set_parameters.Input_Field(input.gameObject, "Wait_Time_Value");
        Assert.Equal(2, Variables.Wait_Time_Value);
    }
}
