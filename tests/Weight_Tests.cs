using UnityEngine;
using Xunit;

public class Weight_Tests : Folder_Test
{
    [Fact]
    public void Remaining_weights_subtract_weights_with_decimals()
    {
        Variables.RSI_Weight_Value = 12.5f;
        Variables.MFI_Weight_Value = 30;

        new GameObject().AddComponent<Set_Parameters>().Calculate_Remaining_Weights(false);

        Assert.Equal(57.5f, Variables.Remaining_Indicator_Weights);
    }
}
