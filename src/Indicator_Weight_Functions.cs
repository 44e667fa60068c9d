/*
 * Input-field handlers for indicator weights: one pulls a field back when the weights run over 100
 * percent, and the other appends a percent sign.
 */
using UnityEngine;

public class Indicator_Weight_Functions : MonoBehaviour
{
    public void remaining_weights_limiter(bool sentimental_indicators)
    {
        Set_Parameters set_Parameters = GameObject.FindWithTag(Variables.Script_Holder_Tag).GetComponent<Set_Parameters>();
        TMPro.TMP_InputField tmp_if = this.gameObject.GetComponent<TMPro.TMP_InputField>();
        
        float remaining_weights = sentimental_indicators ? Variables.Remaining_Sentimental_Indicator_Weights : Variables.Remaining_Indicator_Weights;

        // A negative remainder is the overrun, so adding it trims this field: a remainder of -10
        // on "40%" gives 30, shown as "30%".
        if (remaining_weights < 0)
        {
            // The field name comes from the sibling label with spaces turned to underscores, e.g.
            // "Moving Average" becomes Moving_Average_Weight_Value.
            string indicator_name = this.gameObject.transform.parent.GetComponentInChildren<TMPro.TextMeshProUGUI>().text;

            indicator_name = indicator_name.Replace(' ', '_') + "_Weight_Value";
            var value = float.Parse(tmp_if.text.Replace("%", "")) + remaining_weights;
            tmp_if.text = value.ToString() + "%";            
            // The value is stored before the remainder is recalculated and shown, so the display
            // reflects the trimmed weight.
            set_Parameters.Input_Field(this.gameObject, indicator_name);
            set_Parameters.Show_Remaining_Weights(sentimental_indicators);
        }
    }

    public void add_percentage_sign()
    {
        TMPro.TMP_InputField tmp_if = this.gameObject.GetComponent<TMPro.TMP_InputField>();

        if (tmp_if.text == "")
        {
            return;
        }

        else if (tmp_if.text.Contains('%'))
        {
            return;
        }

        else
        {
            tmp_if.text += "%";
        }
    }
}
