// The host's part: the objects of the two scenes and the prefab templates that Create_UI's
// serialized fields hold, with the children that the scripts look up, as the Unity editor would
// save them. Templates lie under an inactive root, so tag searches never find them.
using System.Collections.Generic;
using System.Reflection;
using Michsky.UI.ModernUIPack;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Builds every object with Add and fills Create_UI through Set_Fields, so each object has a parent
/// and a tag, and every key passed to Set_Fields must be the name of a non-public instance field of
/// Create_UI.
/// </summary>
public static class Scenes
{
    public static void Build_Transaction_Viewer(GameObject root, GameObject prefabs)
    {
        GameObject history_page = Page(prefabs, "Transaction History", Variables.Transaction_History_Tag, null);
        GameObject summary = Add(history_page, "Summary");
        GameObject history_row = Add(prefabs, "Row");
        // Twelve texts, Text 0 to Text 11, one for each transaction history column in Variables,
        // Transaction_Number 0 to PNL 11.
        for (int i = 0; i < 12; i++)
        {
            Text(summary, "Text " + i);
            Text(history_row, "Text " + i);
        }

        // Keys are Create_UI's field names; the same dictionary goes to the main Create_UI and to
        // the one on each Buy and Sell button, so all of them hold the same objects.
        Dictionary<string, object> fields = new Dictionary<string, object>
        {
            { "transactionHistory", history_page },
            { "transactionIndicatorHistory", Page(prefabs, "Indicator History", Variables.Transaction_Indicator_History_Tag, null) },
            { "transactionHistoryRow", history_row },
            { "indicatorTradeRow1", Texts(Add(prefabs, "Row"), 6) },
            { "indicatorTradeRow2", Texts(Add(prefabs, "Row"), 4) },
        };

        // Each row's Buy and Sell buttons call their own Create_UI, so that transform.parent is the row.
        foreach (string side in new[] { "Buy", "Sell" })
        {
            // The buttons sit in the Row template under prefabs, so Player.Load, which only
            // searches Root, never calls Start on their Create_UI.
            GameObject button = Add(history_row, side);
            Create_UI row_create_ui = Set_Fields(button.AddComponent<Create_UI>(), fields);
            // The method name is built from the side, giving Show_Indicator_Trade_Buy_History and
            // Show_Indicator_Trade_Sell_History.
            button.AddComponent<Button>().onClick.AddPersistentListener(row_create_ui, "Show_Indicator_Trade_" + side + "_History");
        }

        Create_UI create_ui = Script_Holder(root, fields);
        // These empty objects on the root carry the page tags, so a tag search finds them and not
        // the templates with the same tag.
        Add(root, "Transaction History", Variables.Transaction_History_Tag);
        Add(root, "Indicator History", Variables.Transaction_Indicator_History_Tag);
        string[] filters = { "Day", "Week", "Month", "Year" };
        // Each filter button passes its index: Day 0, Week 1, Month 2, Year 3.
        for (int i = 0; i < filters.Length; i++)
            Add(root, filters[i]).AddComponent<Button>().onClick.AddPersistentListener(create_ui, "Filter_Transaction_History", i);
    }

    public static void Build_Bot_Configurator(GameObject root, GameObject prefabs)
    {
        GameObject selection_page = Page(prefabs, "Left Page", Variables.Indicator_Selection_Tag, "Next");
        // GetChild(0) is the Header, which Page adds first, so Title and Load Bot go into the
        // header.
        Add(selection_page.transform.GetChild(0).gameObject, "Title");
        // The Load Bot button gets no listener from this builder.
        Add(selection_page.transform.GetChild(0).gameObject, "Load Bot").AddComponent<Button>();

        // The weights page and the sampleIndicator template below share the name Right Page and
        // the tag, and differ only in their hidden button, Next or Save.
        GameObject weights_page = Page(prefabs, "Right Page", Variables.Indicator_Weights_Selection_Tag, "Next");
        GameObject footer = Add(weights_page, "Footer");
        Text(footer, "Label");
        // Remaining is tagged so it can be found by tag, and its text starts empty.
        Add(footer, "Remaining", Variables.Remaining_Indicator_Weights_Tag).AddComponent<TextMeshProUGUI>();

        // One header template with two texts serves all five header fields below.
        GameObject header_row = Texts(Add(prefabs, "Header Row"), 2);

        GameObject main_variables_row = Add(prefabs, "Main Variables Row");
        Text(main_variables_row, "Name");
        Add_Settings(main_variables_row);

        GameObject selection_row = Add(prefabs, "Selection Row");
        // The same selection_row template also serves as sentimentalIndicatorSelectionRow.
        Text(selection_row, "Name");
        Add(selection_row, "Use").AddComponent<Toggle>();
        Add_Settings(selection_row);

        GameObject weights_row = Add(prefabs, "Weights Row");
        Text(weights_row, "Name");
        // With placeholder_second true the text area holds Text and then Placeholder, and the
        // Weight input gets Indicator_Weight_Functions on the same object as its TMP_InputField.
        Input(weights_row, "Weight", true).AddComponent<Indicator_Weight_Functions>();

        GameObject strategy_row = Add(prefabs, "Strategy Row");
        Text(strategy_row, "Title");
        Add(strategy_row, "Use").AddComponent<Toggle>();

        GameObject strategy_variables_row = Add(prefabs, "Strategy Variables Row");
        Text(strategy_variables_row, "Name");
        Input(strategy_variables_row, "Value", true);

        GameObject slider_row = Add(prefabs, "Strategy Slider Row");
        Text(slider_row, "Name");
        GameObject slider = Add(slider_row, "Slider");
        SliderManager slider_manager = slider.AddComponent<SliderManager>();
        slider_manager.mainSlider = slider.AddComponent<Slider>();
        // Unity's Slider starts with minValue 0, so with this maxValue a slide command's value is
        // clamped to 0..100.
        slider_manager.mainSlider.maxValue = 100;
        Add(slider, "Fill").AddComponent<UIGradient>();
        Add(Add(slider, "Background"), "Gradient").AddComponent<UIGradient>();
        Add(Add(slider, "Handle Area"), "Handle").AddComponent<Image>();
        slider_manager.valueText = Text(slider, "Value");

        // One sprite per exchange, thirteen in all, in the order of Possible_Exchanges and named
        // after each, so ExchangeIcons[i] goes with Possible_Exchanges[i].
        Sprite[] exchange_icons = new Sprite[Variables.Possible_Exchanges.Count];
        for (int i = 0; i < exchange_icons.Length; i++)
            exchange_icons[i] = new Sprite { name = Variables.Possible_Exchanges[i] };

        Create_UI create_ui = Script_Holder(root, new Dictionary<string, object>
        {
            { "indicatorSelection", selection_page },
            { "indicatorWeights", weights_page },
            { "sampleIndicator", Page(prefabs, "Right Page", Variables.Indicator_Weights_Selection_Tag, "Save") },
            { "settingsMenu", Settings_Menu(prefabs) },
            { "indicatorSelectionHeaderRow", header_row },
            { "indicatorSelectionRow", selection_row },
            { "sentimentalIndicatorSelectionHeaderRow", header_row },
            { "sentimentalIndicatorSelectionRow", selection_row },
            { "indicatorWeightsHeaderRow", header_row },
            { "indicatorWeightsRow", weights_row },
            { "mainVariablesHeaderRow", header_row },
            { "mainVariablesRow", main_variables_row },
            { "tradingStrategyHeaderRow", header_row },
            { "tradingStrategyRow", strategy_row },
            { "tradingStrategyVariablesRow", strategy_variables_row },
            { "tradingStrategyVariablesSliderRow", slider_row },
            { "ExchangeIcons", exchange_icons },
        });
        // Set_Parameters and MainMenu sit on the script holder beside Create_UI and Run_Code,
        // under Root, so Player.Load calls Start on them as well.
        create_ui.gameObject.AddComponent<Set_Parameters>();
        create_ui.gameObject.AddComponent<MainMenu>();

        Add(root, "Left Page", Variables.Indicator_Selection_Tag);
        Add(root, "Right Page", Variables.Indicator_Weights_Selection_Tag);
        Add(root, "Settings", Variables.Settings_Menu_Tag);
        // Only this button on the root gets a listener, which calls Show_Settings_Menu on the main
        // Create_UI.
        Add(root, "Settings Button").AddComponent<Button>().onClick.AddPersistentListener(create_ui, "Show_Settings_Menu");
    }

    static GameObject Settings_Menu(GameObject prefabs)
    {
        GameObject settings = Add(prefabs, "Settings", Variables.Settings_Menu_Tag);
        GameObject panel = Add(settings, "Panel");
        // Cancel, and Close below, get no listener from this builder.
        Add(panel, "Cancel").AddComponent<Button>();

        GameObject data = Add(panel, "Data");
        Text(data, "Title", "Settings");
        foreach (string key in new[] { "Public Key", "Private Key", "Passphrase" })
        {
            GameObject key_field = Add(data, key);
            key_field.AddComponent<CustomInputField>().inputText = key_field.AddComponent<TMP_InputField>();
        }
        // The Exchange dropdown starts with no items, so the player shows it as "<>".
        Add(data, "Exchange").AddComponent<CustomDropdown>();
        foreach (string option in new[] { "Use Sliders", "Ignore Last Order" })
        {
            GameObject option_row = Add(data, option);
            Text(option_row, "Label", option);
            Add(option_row, "Toggle").AddComponent<Toggle>();
        }

        Add(panel, "Close").AddComponent<Button>();
        return settings;
    }

    /// <summary>0 header; 1 → 0 rows, 1 → 1 a hidden button when one is named.</summary>
    static GameObject Page(GameObject prefabs, string name, string tag, string button)
    {
        GameObject page = Add(prefabs, name, tag);
        Add(page, "Header");
        GameObject body = Add(page, "Body");
        Add(body, "Rows");
        // The button is hidden at creation, so Find cannot reach it and Screen does not print it
        // until a script makes it active.
        if (button != null)
            Add(body, button).AddComponent<Button>().gameObject.SetActive(false);
        return page;
    }

    /// <summary>Four hidden inputs, four hidden toggles with two texts, four hidden dropdowns.</summary>
    static void Add_Settings(GameObject row)
    {
        GameObject inputs = Add(row, "Inputs");
        GameObject toggles = Add(row, "Toggles");
        GameObject dropdowns = Add(row, "Dropdowns");
        for (int i = 0; i < 4; i++)
        {
            // With placeholder_second false the Placeholder is the only child of the text area.
            Input(inputs, "Input " + i, false).SetActive(false);
            GameObject toggle = Add(toggles, "Toggle " + i);
            toggle.AddComponent<Toggle>();
            // Texts returns the toggle itself, not the texts, so this hides the whole toggle
            // together with both its texts.
            Texts(toggle, 2).SetActive(false);
            Add(dropdowns, "Dropdown " + i).AddComponent<CustomDropdown>().gameObject.SetActive(false);
        }
    }

    /// <summary>The placeholder text sits at 0 → 0, or at 0 → 1 behind the input's text.</summary>
    static GameObject Input(GameObject parent, string name, bool placeholder_second)
    {
        GameObject input = Add(parent, name);
        input.AddComponent<TMP_InputField>();
        GameObject text_area = Add(input, "Text Area");
        if (placeholder_second)
            Add(text_area, "Text");
        Text(text_area, "Placeholder");
        return input;
    }

    static Create_UI Script_Holder(GameObject root, Dictionary<string, object> fields)
    {
        GameObject script_holder = Add(root, Variables.Script_Holder_Tag, Variables.Script_Holder_Tag);
        Create_UI create_ui = Set_Fields(script_holder.AddComponent<Create_UI>(), fields);
        script_holder.AddComponent<Run_Code>();
        return create_ui;
    }

    /// <summary>Sets the serialized fields, as the inspector does.</summary>
    static Create_UI Set_Fields(Create_UI create_ui, Dictionary<string, object> fields)
    {
        foreach (KeyValuePair<string, object> field in fields)
            typeof(Create_UI).GetField(field.Key, BindingFlags.NonPublic | BindingFlags.Instance).SetValue(create_ui, field.Value);
        return create_ui;
    }

    static GameObject Add(GameObject parent, string name, string tag = "Untagged")
    {
        GameObject game_object = new GameObject(name) { tag = tag };
        // Parenting after creation puts the object last among its parent's children, so GetChild
        // indices follow the order of the Add calls.
        game_object.transform.SetParent(parent.transform);
        return game_object;
    }

    static TextMeshProUGUI Text(GameObject parent, string name, string text = "")
    {
        TextMeshProUGUI text_component = Add(parent, name).AddComponent<TextMeshProUGUI>();
        text_component.text = text;
        return text_component;
    }

    static GameObject Texts(GameObject parent, int count)
    {
        for (int i = 0; i < count; i++)
            Text(parent, "Text " + i);
        // Returns the parent rather than the texts, so a call can wrap Add, as in
        // Texts(Add(prefabs, "Row"), 6).
        return parent;
    }
}
