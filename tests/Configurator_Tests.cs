/*
 * Drives the Bot Configurator scene through Player's text commands, then checks Variables, the
 * texts on screen and the saved files. Each command is a verb (click, toggle, type, select, slide)
 * and a slash path from the scene root, with "= value" where one is needed. xUnit makes a new
 * instance for each test, so the constructor gives every test a freshly loaded scene. The pages
 * come in order: main variables, then indicators, sentiment and trading strategy, each reached by
 * a Next click, and Go_To_Strategy walks that whole way. One test starts the app in a second
 * process to see what the first one saved.
 */
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using Michsky.UI.ModernUIPack;
using TMPro;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class Configurator_Tests : Folder_Test
{
    /// <summary>
    /// Left holds the rows of the current step; Right lists the items chosen there with their
    /// weight, value or slider.
    /// </summary>
    const string Left = "Left Page/Body/Rows/";
    const string Right = "Right Page/Body/Rows/";
    const string Settings = "Settings/Panel/Data/";

    public Configurator_Tests()
    {
        Player.Load("Bot Configurator");
    }

    static string Text(string path) => Player.Find(path).GetComponent<TextMeshProUGUI>().text;

    /// <summary>From the main variables through both indicator steps to the trading strategy.</summary>
    static void Go_To_Strategy(params string[] indicator_rows)
    {
        Player.Execute("click Left Page/Body/Next");
        foreach (string row in indicator_rows)
            Player.Execute("toggle " + Left + row + "/Use");
        // Only the first chosen indicator gets a weight, 50; the sentiment step then uses its
        // first row and the strategy step its Row 1.
        Player.Execute("type " + Right + "Input Row 0/Weight = 50");
        Player.Execute("click Right Page/Body/Next");
        Player.Execute("toggle " + Left + "Input Row 0/Use");
        Player.Execute("click Right Page/Body/Next");
        Player.Execute("toggle " + Left + "Row 1/Use");
    }

    [Fact]
    public void Main_variables_start_from_a_new_settings_file_and_take_typed_and_selected_values()
    {
        // The path is relative, so this looks in the working folder, which the stubbed
        // persistentDataPath also returns.
        Assert.True(File.Exists("Bot_Settings1.csv"));
        Assert.Equal("Trading Pair", Text(Left + "Input Row 0/Name"));

        Player.Execute("type " + Left + "Input Row 0/Inputs/Input 0 = ethusdt");
        Player.Execute("type " + Left + "Input Row 1/Inputs/Input 0 = 0.5");
        Player.Execute("select " + Left + "Input Row 2/Dropdowns/Dropdown 0 = 5");
        Player.Execute("type " + Left + "Input Row 3/Inputs/Input 0 = 30s");

        // Expected: the pair upper-cased, the quantity parsed as 0.5, dropdown item 5 read as the
        // "4h" timeframe, and "30s" giving a wait time of 60.
        Assert.Equal(("ETHUSDT", 0.5f, "4h", 60), (Variables.Trading_Pair_Value, Variables.Quantity_Value, Variables.Timeframe_Value, Variables.Wait_Time_Value));
    }

    [Fact]
    public void Indicator_selection_toggles_an_indicator_and_its_settings_edit_Variables()
    {
        Player.Execute("click Left Page/Body/Next");
        // Row 2 of the indicators is Bollinger Bands; using it also lists it on the right page as
        // Input Row 2.
        Player.Execute("toggle " + Left + "Input Row 2/Use");
        Player.Execute("type " + Left + "Input Row 2/Inputs/Input 1 = 2.5");
        Player.Execute("select " + Left + "Input Row 4/Dropdowns/Dropdown 3 = 1");
        // The second toggle of row 5 turns on weight filtering for support and resistance, and its
        // label then reads "Don't Filter Weights".
        Player.Execute("toggle " + Left + "Input Row 5/Toggles/Toggle 1");

        Assert.True(Variables.Use_Bollinger_Bands_Value);
        Assert.Equal("Bollinger Bands", Text(Right + "Input Row 2/Name"));
        Assert.Equal(2.5f, Variables.Bollinger_Bands_Lower_Band_STDV_Value);
        Assert.Equal("EMA", Variables.Moving_Average_Crossover_Long_Term_Type_Value);
        Assert.True(Variables.Support_and_Resistance_Filter_Weights_Value);
        Assert.Equal("Don't Filter Weights", Text(Left + "Input Row 5/Toggles/Toggle 1/Text 1"));
    }

    [Fact]
    public void Weights_show_what_remains_and_an_overshoot_is_capped_to_it()
    {
        Player.Execute("click Left Page/Body/Next");
        Player.Execute("toggle " + Left + "Input Row 0/Use");
        Player.Execute("toggle " + Left + "Input Row 3/Use");
        // Worked numbers: 60 of 100 leaves 40%, and the field shows the typed weight with a %
        // sign.
        Player.Execute("type " + Right + "Input Row 0/Weight = 60");

        Assert.Equal("40%", Text("Right Page/Footer/Remaining"));
        Assert.Equal("60%", Player.Find(Right + "Input Row 0/Weight").GetComponent<TMP_InputField>().text);

        // 50 is more than the 40 left, so the weight is cut to 40 and nothing remains; row 3 is
        // the moving average.
        Player.Execute("type " + Right + "Input Row 3/Weight = 50");

        Assert.Equal("0%", Text("Right Page/Footer/Remaining"));
        Assert.Equal("40%", Player.Find(Right + "Input Row 3/Weight").GetComponent<TMP_InputField>().text);
        Assert.Equal(40f, Variables.Moving_Average_Weight_Value);
    }

    [Fact]
    public void The_sentimental_step_selects_Twitter_and_its_weight()
    {
        Player.Execute("click Left Page/Body/Next");
        Player.Execute("toggle " + Left + "Input Row 0/Use");
        Player.Execute("click Right Page/Body/Next");
        Player.Execute("toggle " + Left + "Input Row 0/Use");
        // Item 0 of the first dropdown is expected to set the Twitter timeframe to "1h", and a
        // weight of 70 leaves 30%.
        Player.Execute("select " + Left + "Input Row 0/Dropdowns/Dropdown 0 = 0");
        Player.Execute("type " + Right + "Input Row 0/Weight = 70");

        Assert.Equal("Twitter", Text(Right + "Input Row 0/Name"));
        Assert.True(Variables.Use_Twitter_Value);
        Assert.Equal("1h", Variables.Twitter_Timeframe_Value);
        Assert.Equal("30%", Text("Right Page/Footer/Remaining"));
    }

    [Fact]
    public void Strategy_thresholds_are_set_by_slider_or_by_text()
    {
        Go_To_Strategy("Input Row 0");
        // The slider runs in percent: 75 on it gives a buy threshold of 0.75.
        Player.Execute("slide " + Right + "Input Row 0/Slider = 75");

        Assert.True(Variables.Use_Trading_Strategy_1);
        Assert.Equal(0.75f, Variables.Buy_Threshold_Value);

        // With Use_Sliders off, turning Row 1 off and on again rebuilds its row on the right as a
        // text field, and the 0.3 typed there becomes the sell threshold.
        Variables.Use_Sliders = false;
        Player.Execute("toggle " + Left + "Row 1/Use");
        Player.Execute("toggle " + Left + "Row 1/Use");
        Player.Execute("type " + Right + "Input Row 1/Value = 0.3");

        Assert.Equal(0.3f, Variables.Sell_Threshold_Value);
    }

    [Fact]
    public void Switching_Use_Sliders_and_Cancel_turn_the_thresholds_into_text_inputs()
    {
        Go_To_Strategy("Input Row 0");
        Player.Execute("click Settings Button");
        // Right after the switch the slider is still there; the rows are expected to change only
        // once Cancel closes the panel.
        Player.Execute("toggle " + Settings + "Use Sliders/Toggle");

        Assert.NotNull(Player.Find(Right + "Input Row 0/Slider"));

        Player.Execute("click Settings/Panel/Cancel");

        Assert.False(Player.Find("Settings").transform.GetChild(0).gameObject.activeSelf);
        // Closed means the first child of Settings is inactive, and the Value field's first text
        // then shows " (0.6)".
        Assert.Equal(" (0.6)", Player.Find(Right + "Input Row 0/Value").GetComponentInChildren<TextMeshProUGUI>().text);
    }

    [Fact]
    public void CryptoCom_keys_are_complete_only_with_the_passphrase()
    {
        Player.Execute("click Settings Button");
        // Item 12 is CryptoCom, the exchange here that needs a passphrase.
        Player.Execute("select " + Settings + "Exchange = 12");
        Player.Execute("type " + Settings + "Public Key = public");
        Player.Execute("type " + Settings + "Private Key = private");

        // With two of the three keys typed, the entry for the exchange starts with "1". With all
        // three it starts with "2" and the list is saved under the exchange name.
        Assert.Equal("1", Variables.API_Details["CryptoCom"][0]);

        Player.Execute("type " + Settings + "Passphrase = phrase");

        Assert.Equal(new List<string> { "2", "public", "private", "phrase" }, ES3.Load<List<string>>("CryptoCom", Variables.Save_Settings));
        Assert.Equal("phrase", User_Manager.ExchangeClient.Passphrase);

        // A field left blank keeps the saved key, and the kept keys are authorized again.
        User_Manager.ExchangeClient = null;
        // The client was cleared first, so a client found afterwards must have been made again
        // from the kept keys.
        Player.Execute("type " + Settings + "Public Key = ");
        Assert.Equal("", Player.Find(Settings + "Public Key").GetComponent<TMP_InputField>().text);
        Assert.Equal(new List<string> { "2", "public", "private", "phrase" }, Variables.API_Details["CryptoCom"]);
        Assert.Equal("public", User_Manager.ExchangeClient.PublicKey);
    }

    [Fact]
    public void Switching_to_an_exchange_with_complete_keys_authorizes_it_with_the_trading_pair()
    {
        Player.Execute("click Settings Button");
        // Kraken is item 3 here. After its keys are typed, a switch away to item 0 and back must
        // authorize it with the trading pair added in between.
        Player.Execute("select " + Settings + "Exchange = 3");
        Player.Execute("type " + Settings + "Public Key = public");
        Player.Execute("type " + Settings + "Private Key = private");
        Player.Execute("select " + Settings + "Exchange = 0");
        Variables.Submitted_Trading_Pairs.Add(new ExchangeApi.TradingPair { Name = "BTCUSDT" });

        Player.Execute("select " + Settings + "Exchange = 3");

        Assert.Equal(("Kraken", "private", "BTCUSDT"), (User_Manager.ExchangeClient.Exchange, User_Manager.ExchangeClient.PrivateKey, User_Manager.ExchangeClient.TradingPair));
        Assert.False(Player.Find(Settings + "Public Key").transform.parent.GetChild(3).gameObject.activeSelf);

        // Items already in the prefab's dropdown come before the exchanges, so Kraken is item 4.
        Create_UI create_ui = GameObject.FindWithTag(Variables.Script_Holder_Tag).GetComponent<Create_UI>();
        // settingsMenu is private, so it is read by reflection. The item goes into the prefab, and
        // the menu takes it up only when Create_Settings_Menu rebuilds it.
        GameObject prefab = (GameObject)typeof(Create_UI).GetField("settingsMenu", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(create_ui);
        prefab.transform.GetChild(0).GetChild(1).GetChild(4).GetComponent<CustomDropdown>().CreateNewItem("Prefab item", null);
        create_ui.Create_Settings_Menu();
        Player.Execute("click Settings Button");
        Player.Execute("select " + Settings + "Exchange = 4");
        Assert.Equal("Kraken", Variables.Exchange_Name);
    }

    [Fact]
    public void Saved_settings_come_back_on_the_next_start()
    {
        Player.Execute("click Settings Button");
        Player.Execute("select " + Settings + "Exchange = 3");
        Player.Execute("type " + Settings + "Public Key = public");
        Player.Execute("toggle " + Settings + "Use Sliders/Toggle");
        Player.Execute("toggle " + Settings + "Ignore Last Order/Toggle");

        // A new start of the app, in its own process, reads what the first one saved.
        Process player = Process.Start(new ProcessStartInfo("dotnet", $"\"{typeof(Player).Assembly.Location}\" \"Bot Configurator\"") { RedirectStandardInput = true, RedirectStandardOutput = true });
        player.StandardInput.Write("click Settings Button\n");
        player.StandardInput.Close();
        string screen = player.StandardOutput.ReadToEnd().Split("Script_Holder\n")[^1];
        player.WaitForExit();

        Assert.Contains("Public Key: [public]", screen);
        Assert.Contains("Exchange: <Kraken>", screen);
        // The toggle printed just above the Ignore Last Order row is expected off, and Ignore Last
        // Order's own toggle on.
        Assert.Contains("Toggle: [ ]\n      Ignore Last Order\n        Label: Ignore Last Order\n        Toggle: [x]", screen);
    }

    [Fact]
    public void Close_quits_the_app_and_ends_the_Player()
    {
        StringWriter output = new StringWriter();
        System.Console.SetOut(output);
        // There are three commands; the third comes after Close, so if quitting ends the Player it
        // never runs.
        System.Console.SetIn(new StringReader("click Settings Button\nclick Settings/Panel/Close\nclick Settings Button\n"));

        Player.Main(new[] { "Bot Configurator" });

        // Standard output is put back, flushing on each write, so later output reaches the
        // console.
        System.Console.SetOut(new StreamWriter(System.Console.OpenStandardOutput()) { AutoFlush = true });
        Assert.True(Player.Quit);
        // Occurrences are the Split pieces less one: text holding the button twice splits into 3
        // pieces, giving 2.
        Assert.Equal(2, output.ToString().Split("Settings Button: (button)").Length - 1);
    }

    [Fact]
    public void Save_writes_the_settings_with_converted_weights()
    {
        Go_To_Strategy("Input Row 0", "Input Row 1");
        Player.Execute("click Right Page/Body/Save");

        Dictionary<int, List<string>> settings = Read_CSV.Read_Bot_Settings();
        // Only RSI got a weight, 50, in Go_To_Strategy. Rows 6 and 7 hold name, use and converted
        // weight, with 1 expected for RSI and 0 for MFI.
        Assert.Equal(new[] { "RSI", "True", "1" }, settings[6].GetRange(0, 3));
        Assert.Equal(new[] { "MFI", "True", "0" }, settings[7].GetRange(0, 3));
    }

    [Fact]
    public void Load_Bot_puts_the_saved_values_back_and_rebuilds_the_section()
    {
        Go_To_Strategy("Input Row 0");
        Player.Execute("slide " + Right + "Input Row 0/Slider = 75");
        Player.Execute("click Right Page/Body/Save");
        Player.Execute("slide " + Right + "Input Row 0/Slider = 20");
        Variables.Trading_Pair_Value = "ETHUSDT";

        // The values were changed after saving, so Load Bot must bring back the saved ones: a
        // threshold of 0.75, the pair BTCUSDT and the slider rebuilt at 75.
        Player.Execute("click Left Page/Header/Load Bot");

        Assert.Equal((0.75f, "BTCUSDT"), (Variables.Buy_Threshold_Value, Variables.Trading_Pair_Value));
        Assert.Equal(75f, Player.Find(Right + "Input Row 0/Slider").GetComponent<Slider>().value);
    }

    [Fact]
    public void Load_Bot_gives_back_the_weights_of_a_group_with_two_in_use()
    {
        Player.Execute("click Left Page/Body/Next");
        Player.Execute("toggle " + Left + "Input Row 0/Use");
        Player.Execute("toggle " + Left + "Input Row 1/Use");
        Player.Execute("type " + Right + "Input Row 0/Weight = 60");
        Player.Execute("type " + Right + "Input Row 1/Weight = 40");
        Player.Execute("click Right Page/Body/Next");
        Player.Execute("toggle " + Left + "Input Row 0/Use");
        Player.Execute("click Right Page/Body/Next");
        Player.Execute("toggle " + Left + "Row 1/Use");
        Player.Execute("click Right Page/Body/Save");

        // Reloading the scene and typing 10 as a weight disturb the state before Load Bot, which
        // must give back 60 and 40 and leave 0% remaining.
        Player.Load("Bot Configurator");
        Player.Execute("click Left Page/Body/Next");
        Player.Execute("type " + Right + "Input Row 0/Weight = 10");
        Player.Execute("click Left Page/Header/Load Bot");

        Assert.Equal((60f, 40f), (Variables.RSI_Weight_Value, Variables.MFI_Weight_Value));
        Assert.Equal("0%", Text("Right Page/Footer/Remaining"));
    }
}
