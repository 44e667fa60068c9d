/*
 * On Start, picks what to load from the active scene's name. In the transaction viewer it reads
 * and displays the transaction history, and in the bot configurator it reads the bot settings,
 * then shows the main variables and builds the settings menu through Create_UI.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Michsky.UI.ModernUIPack;
using TMPro;

public class Run_Code : MonoBehaviour
{
    Dictionary<int, List<string>> transactionHistory = new();
    Dictionary<int, List<string>> indicatorHistory = new();
    Dictionary<int, List<string>> indicatorTradeBuyHistory = new();
    Dictionary<int, List<string>> indicatorTradeSellHistory = new();
    Dictionary<int, List<string>> botSettings = new();
    Create_UI create_ui;

    void Start()
    {
        create_ui = this.gameObject.GetComponent<Create_UI>();

        if (SceneManager.GetActiveScene().name == Variables.Transaction_Viewer_Tag)
        {
            // Only the object named after the script holder tag loads anything, so other objects
            // carrying this component do nothing.
            if (this.gameObject.name == Variables.Script_Holder_Tag)
            {
                // This is set before refresh_file_locations runs, so that call sees the empty file
                // number.
                Variables.File_Number = "";
                Variables.refresh_file_locations();

                transactionHistory = Read_CSV.Read_Transaction_History();
                create_ui.Show_Transaction_History(transactionHistory);
            }
        }

        else if (SceneManager.GetActiveScene().name == Variables.Bot_Configurator_Tag)
        {
            if (this.gameObject.name == Variables.Script_Holder_Tag)
            {
                botSettings = Read_CSV.Read_Bot_Settings();

                create_ui.Show_Main_Variables();
                create_ui.Create_Settings_Menu();                
            }
        }
    }
}
