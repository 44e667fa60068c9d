/*
 * Copies values from UI controls into static Variables fields, naming the target field by string
 * and setting it by reflection. The GameObject passed to GetValue and SetValue is ignored because
 * the fields are static. Toggles, text inputs, sliders and dropdowns each have a handler. The
 * remaining indicator weight is recomputed from the labels in the saved settings file and shown
 * with a percent sign.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using TMPro;
using Michsky.UI.ModernUIPack;
using System.Reflection;

public class Set_Parameters : MonoBehaviour
{
    // These functions prepare and save game variables as the player interacts with the user interface (UI).

    public void Toggle_Variable(GameObject my_gameObject, string var_name, bool save_value = false)
    {
        bool value = my_gameObject.GetComponent<Toggle>().isOn;        
        typeof(Variables).GetField(var_name).SetValue(my_gameObject, value);

        if (save_value == true)
        {
            // The storage key is read from the companion field named var_name plus _Key, and the
            // value is saved to the Default_Settings file.
            ES3.Save(typeof(Variables).GetField(var_name + "_Key").GetValue(my_gameObject).ToString(), value, Variables.Default_Settings);
        }
    }

    /// <summary>
    /// A parsed number goes only to an int or float field; fields of other types keep their value.
    /// Text that is empty after stripping, or not a number, is stored only for Trading_Pair_Value,
    /// taken unstripped and upper-cased.
    /// </summary>
    public void Input_Field(GameObject my_gameObject, string var_name)
    {
        string input_text = my_gameObject.GetComponent<TMP_InputField>().text;
        FieldInfo field_name = typeof(Variables).GetField(var_name);

        // Stripping happens before parsing, so "40%" becomes 40, "1,000" becomes 1000 and "-5"
        // becomes 5. The dot is not stripped, so decimals survive.
        string[] specialCharacters = {"%", " ", "\n", "\r", ",", "-", "-", "/", "@", "!", "#", "$", "^", "&",
                                        "*", "(", ")", "_", "=", "+", "\"", "|", "{", "}", ";", ":", "?",
                                        "<", ">", "~", "`"};

        string input_value = input_text;

        foreach (string character in specialCharacters)
        {
            input_value = input_value.Replace(character, "");
        }        

        // Only accepts numbers

        if (input_value != "" && float.TryParse(input_value, out float number))
        {
            // The stored value's runtime type decides the parse; an int field given text like
            // "2.5" keeps the whole part of the parsed number.
            if (field_name.GetValue(my_gameObject) is int)
            {
                int value = (int)number;
                field_name.SetValue(my_gameObject, value);
            }

            else if (field_name.GetValue(my_gameObject) is float)
            {
                float value = float.Parse(input_value);
                field_name.SetValue(my_gameObject, value);
            }
        }

        // Accepts every input

        else if (field_name.Name == "Trading_Pair_Value")
            field_name.SetValue(my_gameObject, input_text.ToUpper());
    }

    public void Slider(GameObject my_gameObject, string var_name)
    {
        Slider slider = my_gameObject.GetComponent<SliderManager>().mainSlider;
        float value = slider.value;

        // Only the two threshold sliders are mapped from the slider's own range onto the threshold
        // minimum and maximum through Create_UI.Convert_Value; other sliders keep the raw value.
        if (var_name == Create_UI.Buy_Threshold_Setting_1)
        {
            value = Create_UI.Convert_Value(value, slider.minValue, slider.maxValue, Variables.Buy_Threshold_Minimum, Variables.Buy_Threshold_Maximum);
        }

        else if (var_name == Create_UI.Sell_Threshold_Setting_1)
        {
            value = Create_UI.Convert_Value(value, slider.minValue, slider.maxValue, Variables.Sell_Threshold_Minimum, Variables.Sell_Threshold_Maximum);
        }

        // The F2 round trip rounds to two decimals, e.g. 0.456 becomes 0.46.
        value = float.Parse(value.ToString("F2"));
        typeof(Variables).GetField(var_name).SetValue(my_gameObject, value);
    }

    public void Dropdown(GameObject my_gameObject, string var_name)
    {        
        CustomDropdown dropdown = my_gameObject.GetComponent<CustomDropdown>();
        // The selected item's name is stored as a string, so the target field must be a string.
        string selected_value = dropdown.dropdownItems[dropdown.selectedItemIndex].itemName;
        typeof(Variables).GetField(var_name).SetValue(my_gameObject, selected_value);
    }

    public void Show_Remaining_Weights(bool sentimental_indicators)
    {
        TextMeshProUGUI weights = GameObject.FindWithTag(Variables.Remaining_Indicator_Weights_Tag).GetComponent<TextMeshProUGUI>();
        // Recalculating comes before the text is built, so the label shows the current remainder.
        Calculate_Remaining_Weights(sentimental_indicators);
        weights.text = (sentimental_indicators ? Variables.Remaining_Sentimental_Indicator_Weights.ToString() : Variables.Remaining_Indicator_Weights.ToString()) + "%";
    }

    public void Calculate_Remaining_Weights(bool sentimental_indicators)
    {
        if (sentimental_indicators == true)
        {
            Variables.Remaining_Sentimental_Indicator_Weights = 100;
        }

        else
        {
            Variables.Remaining_Indicator_Weights = 100;
        }

        GameObject scriptHolder = GameObject.FindWithTag(Variables.Script_Holder_Tag);
        // Labels are read from the saved file on every call.
        Dictionary<int, List<string>> botSettings = Read_CSV.Read_Bot_Settings();

        // Rows 6 to 11 hold the indicator labels and row 12 holds the sentimental one, matching
        // Create_Bot_Settings. Starting from 100, weights of 30 and 25 with the rest at 0 leave
        // 45. Weights totalling over 100 leave a negative remainder, which
        // remaining_weights_limiter trims.
        for (int i = sentimental_indicators ? 12 : 6; i < (sentimental_indicators ? 13 : 12); i++)
        {
            string field_name = botSettings[i][0] + "_Weight_Value";
            // Weights are floats, so a weight such as 12.5 is subtracted as it is.
            float value = float.Parse(typeof(Variables).GetField(field_name).GetValue(scriptHolder).ToString());

            if (sentimental_indicators == true)
            {
                Variables.Remaining_Sentimental_Indicator_Weights -= value;
            }

            else
            {
                Variables.Remaining_Indicator_Weights -= value;
            }
        }
    }
}
