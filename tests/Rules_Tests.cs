/*
 * Checks two calculations: that the remaining indicator weight is 100 minus the weights already
 * set, keeping decimals, and how Convert_Value rescales a value from one range to another.
 */
using UnityEngine;
using Xunit;

public class Rules_Tests : Folder_Test
{
    [Fact]
    public void Remaining_weights_subtract_weights_with_decimals()
    {
        Variables.RSI_Weight_Value = 12.5f;
        Variables.MFI_Weight_Value = 30;

        new GameObject().AddComponent<Set_Parameters>().Calculate_Remaining_Weights(false);

        // 12.5 plus 30 is 42.5, leaving 57.5.
        Assert.Equal(57.5f, Variables.Remaining_Indicator_Weights);
    }

    [Fact]
    public void Convert_Value_maps_between_ranges_and_falls_back_to_the_new_minimum_on_an_empty_range()
    {
        Assert.Equal(75f, Create_UI.Convert_Value(0.75f, 0, 1, 0, 100));
        Assert.Equal(-1f, Create_UI.Convert_Value(5, 2, 2, -1, 1));
    }
}
