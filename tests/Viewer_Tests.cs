/*
 * Tests the Transaction Viewer scene against CSV files that are written before it loads: the
 * transaction table with its summary row, the timeframe filters, and the indicator trade tables
 * opened by the Buy and Sell buttons.
 */
using System;
using System.IO;
using System.Linq;
using TMPro;
using UnityEngine;
using Xunit;

public class Viewer_Tests : Folder_Test
{
    public Viewer_Tests()
    {
        // One transaction starts two hours ago and the other ten days ago, so the Day filter keeps
        // only the second and the Month filter keeps both.
        string recent = DateTime.Now.AddHours(-2).ToString("yyyy-MM-dd HH:mm:ss");
        string old = DateTime.Now.AddDays(-10).ToString("yyyy-MM-dd HH:mm:ss");
        File.WriteAllText("Transaction_History.csv",
            "Transaction_Number,Start_Time,End_Time,Order_Type,Pair,Quantity,Buy_Signal_Strength,Sell_Signal_Strength,Buy_Price,Sell_Price,Percentage,PNL\n" +
            $"1,{old},{old},LONG,BTCUSDT,0.5,0.5,0.5,100,110,10,5\n" +
            $"2,{recent},{recent},LONG,BTCUSDT,1.5,1,1,100,90,-10,-10\n");
        string trades = "Transaction_Number,Indicator,Timeframe,Timestamp,Percentage_Price_Deviation,Close_Price\n" +
            $"1,RSI,1h,{old},0.5,100\n2,RSI,1h,{recent},0.2,100\n2,MFI,4h,{recent},0.1,100\n";
        File.WriteAllText("Indicator_Buy_Trade_History.csv", trades);
        // The sell file matches the buy file with RSI renamed, so the two tables can be told
        // apart.
        File.WriteAllText("Indicator_Sell_Trade_History.csv", trades.Replace("RSI", "Moving_Average"));
        Player.Load("Transaction Viewer");
    }

    /// <summary>
    /// Returns the text of every TextMeshProUGUI under the object found at path.
    /// </summary>
    static string[] Texts(string path) => Player.Find(path).GetComponentsInChildren<TextMeshProUGUI>().Select(text => text.text).ToArray();

    [Fact]
    public void History_shows_every_row_and_a_summary_of_averages_and_totals()
    {
        Assert.Equal("Transaction_Number", Texts("Transaction History/Header/Row 0")[0]);
        Assert.Equal("0.5", Texts("Transaction History/Body/Rows/Row 1")[5]);
        Assert.Equal("-10", Texts("Transaction History/Body/Rows/Row 2")[11]);
        // Text columns show a dash, and numbers are averages except PNL, which is summed: quantity
        // (0.5+1.5)/2 is 1, sell price (110+90)/2 is 100, and PNL 5-10 is -5.
        Assert.Equal(new[] { "Summary: ", "-", "-", "-", "-", "1", "0.75", "0.75", "100", "100", "0", "-5" }, Texts("Transaction History/Summary"));
    }

    [Fact]
    public void A_filter_keeps_only_the_rows_started_in_its_timeframe()
    {
        Player.Execute("click Day");

        Transform rows = Player.Find("Transaction History/Body/Rows").transform;
        Assert.Equal(1, rows.childCount);
        Assert.Equal("Row 2", rows.GetChild(0).name);
        Assert.Equal("-10", Texts("Transaction History/Summary")[11]);

        Player.Execute("click Month");
        Assert.Equal(2, Player.Find("Transaction History/Body/Rows").transform.childCount);

        // A timeframe other than 0 to 3 falls back to the last day.
        Player.Find("Script_Holder").GetComponent<Create_UI>().Filter_Transaction_History(9);
        Assert.Equal(1, Player.Find("Transaction History/Body/Rows").transform.childCount);
    }

    [Fact]
    public void Buy_on_a_row_shows_its_trades_and_Sell_on_the_header_shows_all()
    {
        Player.Execute("click Transaction History/Body/Rows/Row 2/Buy");

        // The trades of a single transaction drop the Transaction_Number and Indicator columns and
        // show that transaction's two trades.
        Assert.Equal(new[] { "Timeframe", "Timestamp", "Percentage_Price_Deviation", "Close_Price" }, Texts("Indicator History/Header/Row 0"));
        Assert.Equal(2, Player.Find("Indicator History/Body/Rows").transform.childCount);
        Assert.Equal("4h", Texts("Indicator History/Body/Rows/Row 2")[0]);

        Player.Execute("click Transaction History/Header/Row 0/Sell");

        Assert.Equal(3, Player.Find("Indicator History/Body/Rows").transform.childCount);
        // Showing all trades keeps the Transaction_Number and Indicator columns, so the first row
        // begins with transaction 1 and the renamed indicator.
        Assert.Equal(new[] { "1", "Moving_Average" }, Texts("Indicator History/Body/Rows/Row 1").Take(2));
    }
}
