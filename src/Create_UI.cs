/*
 * Builds and refreshes the screens of a trading-bot configurator and a transaction history viewer.
 * Each Show_ method uses replace_object to destroy the panel found by a tag and put a fresh prefab
 * in its place, then fills rows from dictionaries of string columns read through Read_CSV.
 * Configuration widgets are bound to Variables fields by name through reflection. The string
 * fields of this class map a key of the form "<row name>_Setting_<column>" to a Variables field
 * name, and every widget gets listeners that pass edits on to Set_Parameters.
 * Variables.Current_Selected_Section records which configurator section is on screen, so that
 * loading a saved bot and opening the settings menu can redraw or place themselves for it. Start
 * must have run in the configurator scene first, because many listeners call the Set_Parameters
 * and MainMenu components that it fetches.
 */
using System;
using Sirenix.OdinInspector;
using UnityEngine;
using TMPro;
using Michsky.UI.ModernUIPack;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using System.Collections.Generic;
using System.Globalization;
using es3 = ES3;


/// <summary>
/// Odin's serialized MonoBehaviour base, so the inspector-assigned prefabs and sprites below are
/// serialized by it.
/// </summary>
public class Create_UI: SerializedMonoBehaviour
{
	/// <summary>
	/// Lookup table for the configuration screens. A field named "&lt;CSV row
	/// name&gt;_Setting_&lt;column index&gt;" holds the Variables field that stores that cell's
	/// value. Set_Toggle, Set_Input_Text, Set_Slider, Set_Dropdown and Display_Saved_Bot_File build
	/// these names as strings and read the fields by reflection, so renaming a field here breaks
	/// the lookup without a compile error.
	/// </summary>
	[HideInInspector]
	public string Trading_Pair_Setting_1 = "Trading_Pair_Value";
	[HideInInspector]
	public string Quantity_Setting_1 = "Quantity_Value";
	[HideInInspector]
	public string Timeframe_Setting_1 = "Timeframe_Value";
	[HideInInspector]
	public string Wait_Time_Setting_1 = "Wait_Time_Value";

	[HideInInspector]
	public string RSI_Setting_1 = "RSI_Timeperiod_Value";
	[HideInInspector]
	public string MFI_Setting_1 = "MFI_Timeperiod_Value";

	[HideInInspector]
	public string Bollinger_Bands_Setting_1 = "Bollinger_Bands_Timeperiod_Value";
	[HideInInspector]
	public string Bollinger_Bands_Setting_2 = "Bollinger_Bands_Lower_Band_STDV_Value";
	[HideInInspector]
	public string Bollinger_Bands_Setting_3 = "Bollinger_Bands_Upper_Band_STDV_Value";

	[HideInInspector]
	public string Moving_Average_Setting_1 = "Moving_Average_Timeperiod_Value";
	[HideInInspector]
	public string Moving_Average_Setting_2 = "Moving_Average_Type_Value";

	[HideInInspector]
	public string Moving_Average_Crossover_Setting_1 = "Moving_Average_Crossover_Short_Term_Timeperiod_Value";
	[HideInInspector]
	public string Moving_Average_Crossover_Setting_2 = "Moving_Average_Crossover_Short_Term_Type_Value";
	[HideInInspector]
	public string Moving_Average_Crossover_Setting_3 = "Moving_Average_Crossover_Long_Term_Timeperiod_Value";
	[HideInInspector]
	public string Moving_Average_Crossover_Setting_4 = "Moving_Average_Crossover_Long_Term_Type_Value";

	/// <summary>
	/// Static, unlike its neighbours. Set_Slider compares the resolved setting name against this
	/// value and the sell value below to decide when to remap the slider range and recolour it.
	/// </summary>
	[HideInInspector]
	public static string Buy_Threshold_Setting_1 = "Buy_Threshold_Value";
	[HideInInspector]
	public static string Sell_Threshold_Setting_1 = "Sell_Threshold_Value";

	[HideInInspector]
	public string Support_and_Resistance_Setting_1 = "Support_and_Resistance_Add_Weights_Value";
	[HideInInspector]
	public string Support_and_Resistance_Setting_2 = "Support_and_Resistance_Filter_Weights_Value";
	[HideInInspector]
	public string Support_and_Resistance_Setting_3 = "Support_and_Resistance_Filter_Level_Value";
	[HideInInspector]
	public string Support_and_Resistance_Setting_4 = "Support_and_Resistance_Normalize_Weights_Value";

	[HideInInspector]
	public string Twitter_Setting_1 = "Twitter_Timeframe_Value";

	// Transaction History
	[SerializeField]
	GameObject transactionHistory;

	// Transaction Indicator History
	[SerializeField]
	GameObject transactionIndicatorHistory;

	/// <summary>
	/// Row prefab for transaction history. Row 0 (the CSV header) goes under the graph/header area
	/// and the other rows go into the scrolling grid.
	/// </summary>
	[Space]
	// Transaction History Data
	[SerializeField]
	GameObject transactionHistoryRow;

	// Indicator Trade Data
	[SerializeField]
	GameObject indicatorTradeRow1;
	/// <summary>
	/// indicatorTradeRow1 is used when the full indicator history is shown. This prefab is used for
	/// the four-column history filtered to one transaction.
	/// </summary>
	[SerializeField]
	GameObject indicatorTradeRow2;

	[SerializeField]
	GameObject indicatorSelection;
	[SerializeField]
	GameObject indicatorWeights;
	[SerializeField]
	GameObject sampleIndicator;
	[SerializeField]
    GameObject settingsMenu;

	[Space]
	// Selection Header
	[SerializeField]
	GameObject indicatorSelectionHeaderRow;
	// Selection Rows
	[SerializeField]
	GameObject indicatorSelectionRow;

	/// <summary>
	/// The sentimental indicator rows share the weights prefabs with the other indicators, but they
	/// have their own selection header and row prefabs.
	/// </summary>
	[SerializeField]
	GameObject sentimentalIndicatorSelectionHeaderRow;
	[SerializeField]
	GameObject sentimentalIndicatorSelectionRow;

	[SerializeField]
	GameObject indicatorWeightsHeaderRow;
	[SerializeField]
	GameObject indicatorWeightsRow;

	[SerializeField]
	GameObject mainVariablesHeaderRow;
	[SerializeField]
	GameObject mainVariablesRow; 


	[SerializeField]
	GameObject tradingStrategyHeaderRow;
	[SerializeField]
	GameObject tradingStrategyRow;
	[SerializeField]
	GameObject tradingStrategyVariablesRow;
	[SerializeField]
	GameObject tradingStrategyVariablesSliderRow;


	/// <summary>
	/// Paired by index with Variables.Possible_Exchanges in Create_Settings_Menu, so the array
	/// needs at least as many sprites as there are exchanges.
	/// </summary>
	[SerializeField]
	Sprite[] ExchangeIcons;

	/// <summary>
	/// Both references are set only by Start, and only in the configurator scene on the
	/// script-holder object. Outside that case they stay null, and any listener that calls them
	/// would fail.
	/// </summary>
	Set_Parameters set_parameters;
	MainMenu main_menu;

	void Start()
	{
		// Both conditions must hold: the active scene must be the configurator, and this object
		// must carry the script-holder tag. Copies of this component on other objects therefore
		// skip the lookup.
		if(SceneManager.GetActiveScene().name == Variables.Bot_Configurator_Tag && gameObject.CompareTag(Variables.Script_Holder_Tag)){
			GameObject scriptHolder = GameObject.FindWithTag(Variables.Script_Holder_Tag);
			set_parameters = scriptHolder.GetComponent<Set_Parameters>();
			main_menu = scriptHolder.GetComponent<MainMenu>();
		}
	}

	/// <summary>
	/// Draws the history page in three steps: the table rows, then a summary row computed from the
	/// same data. Column keys are used as list positions 0..11, so the Variables column constants
	/// are taken to be those integers in that order.
	/// </summary>
	public void Show_Transaction_History(Dictionary<int, List<string>> transaction_history){
		// The page is rebuilt from the prefab each time, so rows from an earlier call are not
		// appended to.
		GameObject transaction_history_page = replace_object(Variables.Transaction_History_Tag, transactionHistory);
		Transform transaction_history_graph = transaction_history_page.GetComponent<Transform>().GetChild(0);
		Transform transaction_history_grid = transaction_history_page.GetComponent<Transform>().GetChild(1).GetChild(0);

		Display_Transaction_Data(transaction_history, transactionHistoryRow, transaction_history_graph, transaction_history_grid);

		// Create Summary Row
		GameObject summary_row = transaction_history_page.GetComponent<Transform>().GetChild(2).gameObject;
		// Produces one value per column, 12 entries keyed 0..11. The loop below writes entry i
		// into the i-th text component of the summary row, so that prefab needs at least 12
		// TextMeshPro children in column order.
		Dictionary<int, List<string>> summary_data = create_transaction_history_summary(transaction_history);

		// Display Summary Row
		TextMeshProUGUI[] summary_texts = summary_row.GetComponentsInChildren<TextMeshProUGUI>();
		for (int i = 0; i < summary_data.Count; i++)
		{
			summary_texts[i].text = summary_data[i][0];
		}
	}


	/// <summary>
	/// Reloads the full CSV history and keeps only the header plus the transactions whose start
	/// time is at or after a cutoff. The timeframe codes are 0 for the last 24 hours, 1 for 7 days,
	/// 2 for a month and 3 for a year; any other value falls back to 24 hours.
	/// </summary>
	public void Filter_Transaction_History(int timeframe){
		Dictionary<int, List<string>> transaction_history = Read_CSV.Read_Transaction_History();
		Dictionary<int, List<string>> submitted_transaction_history = new Dictionary<int, List<string>>();
		// Pre-creates all 12 output columns, so that an empty result still has every key that
		// Show_Transaction_History and the summary code index into.
		submitted_transaction_history.Add(Variables.Transaction_Number, new List<string>());
		submitted_transaction_history.Add(Variables.Start_Time, new List<string>());
		submitted_transaction_history.Add(Variables.End_Time, new List<string>());
		submitted_transaction_history.Add(Variables.Order_Type, new List<string>());
		submitted_transaction_history.Add(Variables.Pair, new List<string>());
		submitted_transaction_history.Add(Variables.Quantity, new List<string>());
		submitted_transaction_history.Add(Variables.Buy_Signal_Strength, new List<string>());
		submitted_transaction_history.Add(Variables.Sell_Signal_Strength, new List<string>());
		submitted_transaction_history.Add(Variables.Buy_Price, new List<string>());
		submitted_transaction_history.Add(Variables.Sell_Price, new List<string>());
		submitted_transaction_history.Add(Variables.Percentage, new List<string>());
		submitted_transaction_history.Add(Variables.PNL, new List<string>());

		// t is the row index into every column list. Row 0 is the CSV header.
		int t = 0;
		string time_string;
		switch(timeframe){
			case 0:
				// Case 0 counts back from the current moment. Cases 1 to 3 count back from today's
				// midnight. For example, at 14:37 on a Friday, case 1 gives midnight of the
				// previous Friday.
				time_string = DateTime.Now.AddDays(-1).ToString("yyyy-MM-dd HH:mm");
				break;
			case 1:
				time_string = DateTime.Today.AddDays(-7).ToString("yyyy-MM-dd HH:mm");
				break;
			case 2:
				time_string = DateTime.Today.AddMonths(-1).ToString("yyyy-MM-dd HH:mm");
				break;
			case 3:
				time_string = DateTime.Today.AddYears(-1).ToString("yyyy-MM-dd HH:mm");
				break;
			default:
				Debug.LogWarning("Create UI: Filter_Transaction_History\n  Timeframe (int) is not Between 0 and 3\n  Defaulting to Yesterdays Time");
				time_string = DateTime.Now.AddDays(-1).ToString("yyyy-MM-dd HH:mm");
				break;

		}
		// The cutoff is formatted to the minute and parsed back, which drops the seconds. For
		// example, 14:37:52 yesterday becomes 14:37:00 yesterday. The null provider means the
		// current culture is used.
		DateTime.TryParseExact(time_string, "yyyy-MM-dd HH:mm", null, DateTimeStyles.None, out var filter_time);
		// Walks the start-time column to drive the row loop. For each kept row, every column is
		// copied at the same index t.
		foreach (string time in transaction_history[Variables.Start_Time]){
			if (t >= 1){
				// A start time that does not match the seconds format leaves start_time at
				// DateTime.MinValue. That compares earlier than any cutoff, so the row is dropped.
				DateTime.TryParseExact(time, "yyyy-MM-dd HH:mm:ss", null, DateTimeStyles.None, out var start_time);
				// Compare >= 0 keeps rows at or after the cutoff, so a transaction starting
				// exactly at the cutoff minute is included.
				if (DateTime.Compare(start_time, filter_time) >= 0){
					// Loops over every column of the source. The switch maps column i to the
					// same-numbered output column, and any column beyond 11 is logged and skipped.
					for (int i = 0; i < transaction_history.Count; i++){
						string value = transaction_history[i][t];
						switch(i){
							case 0:
								submitted_transaction_history[Variables.Transaction_Number].Add(value);
								break;
							case 1:
								submitted_transaction_history[Variables.Start_Time].Add(value);
								break;
							case 2:
								submitted_transaction_history[Variables.End_Time].Add(value);
								break;
							case 3:
								submitted_transaction_history[Variables.Order_Type].Add(value);
								break;
							case 4:
								submitted_transaction_history[Variables.Pair].Add(value);
								break;
							case 5:
								submitted_transaction_history[Variables.Quantity].Add(value);
								break;
							case 6:
								submitted_transaction_history[Variables.Buy_Signal_Strength].Add(value);
								break;
							case 7:
								submitted_transaction_history[Variables.Sell_Signal_Strength].Add(value);
								break;
							case 8:
								submitted_transaction_history[Variables.Buy_Price].Add(value);
								break;
							case 9:
								submitted_transaction_history[Variables.Sell_Price].Add(value);
								break;
							case 10:
								submitted_transaction_history[Variables.Percentage].Add(value);
								break;
							case 11:
								submitted_transaction_history[Variables.PNL].Add(value);
								break;
							default:
								Debug.LogWarning("Create UI: Filter_Transaction_History\n  Col Value is not Between 0 and 11");
								print("  Col Value is: " + i);
								break;
						}
					}
				}
			}
			else{
				// Row 0 is the header. It is copied without a time check so the filtered table
				// keeps its column titles for Display_Transaction_Data.
				for (int i = 0; i < transaction_history.Count; i++){
						string value = transaction_history[i][t];
						switch(i){
							case 0:
								submitted_transaction_history[Variables.Transaction_Number].Add(value);
								break;
							case 1:
								submitted_transaction_history[Variables.Start_Time].Add(value);
								break;
							case 2:
								submitted_transaction_history[Variables.End_Time].Add(value);
								break;
							case 3:
								submitted_transaction_history[Variables.Order_Type].Add(value);
								break;
							case 4:
								submitted_transaction_history[Variables.Pair].Add(value);
								break;
							case 5:
								submitted_transaction_history[Variables.Quantity].Add(value);
								break;
							case 6:
								submitted_transaction_history[Variables.Buy_Signal_Strength].Add(value);
								break;
							case 7:
								submitted_transaction_history[Variables.Sell_Signal_Strength].Add(value);
								break;
							case 8:
								submitted_transaction_history[Variables.Buy_Price].Add(value);
								break;
							case 9:
								submitted_transaction_history[Variables.Sell_Price].Add(value);
								break;
							case 10:
								submitted_transaction_history[Variables.Percentage].Add(value);
								break;
							case 11:
								submitted_transaction_history[Variables.PNL].Add(value);
								break;
							default:
								Debug.LogWarning("Create UI: Filter_Transaction_History\n  Col Value is not Between 0 and 11");
								print("  Col Value is: " + i);
								break;
						}
					}
			}
			t++;
		}
		// The filtered table goes through the same drawing path as the unfiltered one, including a
		// summary recomputed from only the kept rows.
		Show_Transaction_History(submitted_transaction_history);
	}

	/// <summary>
	/// Called from a button inside a history row. Parent names of the form "Row &lt;number&gt;" (as
	/// Display_Transaction_Data assigns them) are cut after the fourth character to recover the
	/// transaction number.
	/// </summary>
	public void Show_Indicator_Trade_Buy_History(){
		GameObject indicator_history_page = replace_object(Variables.Transaction_Indicator_History_Tag, transactionIndicatorHistory);

		string name = transform.parent.name;
		// Substring(4) skips the four characters of "Row ", so "Row 17" yields "17" and the header
		// row "Row 0" yields "0".
		string number = name.Substring(4);

		Transform indicator_history_graph = indicator_history_page.GetComponent<Transform>().GetChild(0);
		Transform indicator_history_grid = indicator_history_page.GetComponent<Transform>().GetChild(1).GetChild(0);

		
		Dictionary<int, List<string>> buy_trade_data = Read_CSV.Read_Indicator_Buy_Trade_History();
		// A nonzero number shows only that transaction's buy-side records, using the narrower row
		// prefab. "0" shows the whole buy history with the full-width prefab.
		if (number != "0"){
			Dictionary<int, List<string>> filtered_trade_data = filter_indicator_trade_history(buy_trade_data, number);
			Display_Data(filtered_trade_data, indicatorTradeRow2, indicator_history_graph, indicator_history_grid);
		}else{
			Display_Data(buy_trade_data, indicatorTradeRow1, indicator_history_graph, indicator_history_grid);
		}
		
	}

	/// <summary>
	/// Mirrors the buy version: it reads the sell-side CSV and filters it by the same parent-row
	/// number.
	/// </summary>
	public void Show_Indicator_Trade_Sell_History(){
		GameObject indicator_history_page = replace_object(Variables.Transaction_Indicator_History_Tag, transactionIndicatorHistory);

		string name = transform.parent.name;
		string number = name.Substring(4);

		Transform indicator_history_graph = indicator_history_page.GetComponent<Transform>().GetChild(0);
		Transform indicator_history_grid = indicator_history_page.GetComponent<Transform>().GetChild(1).GetChild(0);

		
		Dictionary<int, List<string>> sell_trade_data = Read_CSV.Read_Indicator_Sell_Trade_History();
		if (number != "0"){
			Dictionary<int, List<string>> filtered_trade_data = filter_indicator_trade_history(sell_trade_data, number);
			Display_Data(filtered_trade_data, indicatorTradeRow2, indicator_history_graph, indicator_history_grid);
		}else{
			Display_Data(sell_trade_data, indicatorTradeRow1, indicator_history_graph, indicator_history_grid);
		}
		
	}

	/// <summary>
	/// Creates one row per entry of the transaction-number column, header included. Text component
	/// j of each row receives column j, so the row prefab needs at least as many TextMeshPro
	/// children as there are columns.
	/// </summary>
	void Display_Transaction_Data(Dictionary<int, List<string>> data, GameObject object_prefab, Transform parent_prefab_1, Transform parent_prefab_2)
	{	
		// For Each Row
		for (int i = 0; i < data[Variables.Transaction_Number].Count; i++)
		{
			GameObject row;
			
			// Set Name and instantiate Row as Child of Parent
				if (i == 0)
				{
					// Only the first row, the CSV header, goes under the separate header parent.
					// That keeps it fixed while the data rows scroll in the grid.
					row = Instantiate(object_prefab, parent_prefab_1);
					row.name = $"Row 0";
				}
				else{
					row = Instantiate(object_prefab, parent_prefab_2);
					// Naming data rows after their transaction number is what lets
					// Show_Indicator_Trade_Buy_History and Show_Indicator_Trade_Sell_History read
					// the number back from the parent's name.
					row.name = $"Row " + data[Variables.Transaction_Number][i];
				}

			// Get all text from children and set them
			TextMeshProUGUI[] texts = row.GetComponentsInChildren<TextMeshProUGUI>();
			for (int j = 0; j < data.Count; j++)
			{
				
				texts[j].text = data[j][i];
			}
		}
	}

	/// <summary>
	/// Same layout as Display_Transaction_Data, but the row count comes from the
	/// Variables.Indicator_Trade_History_Transaction_Number column, and rows are named by position
	/// rather than by transaction number.
	/// </summary>
	void Display_Data(Dictionary<int, List<string>> data, GameObject object_prefab, Transform parent_prefab_1, Transform parent_prefab_2)
	{	
		// For Each Row
		for (int i = 0; i < data[Variables.Indicator_Trade_History_Transaction_Number].Count; i++)
		{
			GameObject row;
			
			// Set Name and instantiate Row as Child of Parent
			row = (i == 0) ? Instantiate(object_prefab, parent_prefab_1) : Instantiate(object_prefab, parent_prefab_2);
			row.name = $"Row " + i.ToString();

			// Get all text from children and set them
			TextMeshProUGUI[] texts = row.GetComponentsInChildren<TextMeshProUGUI>();
			for (int j = 0; j < data.Count; j++)
			{
				texts[j].text = data[j][i];
			}
		}
	}

	/// <summary>
	/// Section 0 of the configurator. It rebuilds the selection panel from the indicatorSelection
	/// prefab and resets the weights panel to the sampleIndicator prefab. The next button is
	/// enabled and wired to open section 1.
	/// </summary>
	public void Show_Main_Variables()
	{
		// Set before anything is drawn, because Display_Saved_Bot_File and Show_Settings_Menu read
		// this value to know which section to redraw or how to place the settings header.
		Variables.Current_Selected_Section = 0;
		Dictionary<int, List<string>> data = Read_CSV.Read_Bot_Settings(); 

		GameObject main_variables = replace_object(Variables.Indicator_Selection_Tag, indicatorSelection);
		replace_object(Variables.Indicator_Weights_Selection_Tag, sampleIndicator);

		Transform input_header = main_variables.GetComponent<Transform>().GetChild(0);
		Transform input_data = main_variables.GetComponent<Transform>().GetChild(1).GetChild(0);

		GameObject settings_next_button = main_variables.GetComponent<Transform>().GetChild(1).GetChild(1).gameObject;
		settings_next_button.SetActive(true);

		Button settings_next_button_events = settings_next_button.GetComponent<Button>();
		// The button comes from a freshly instantiated prefab, so this listener does not pile up
		// on repeated calls.
		settings_next_button_events.onClick.AddListener(delegate{Show_Indicator_Selection();});

		Button load_bot_button = input_header.GetChild(1).GetComponent<Button>();
		load_bot_button.onClick.AddListener(delegate {Display_Saved_Bot_File(load_bot_button.gameObject);});

		// false selects main-variable mode in Display_Variable_Data: rows 0 to 3, with each cell's
		// own value deciding the widget type.
		Display_Variable_Data(data, mainVariablesHeaderRow, mainVariablesRow, input_header, input_data, false);
	}

	/// <summary>
	/// Section 1 lists the indicators in CSV rows 6 to 11. Their settings cells are read from rows
	/// 13 to 18. The weights panel is not rebuilt here directly; Display_Variable_Data opens it
	/// once it finds an indicator that is switched on.
	/// </summary>
	public void Show_Indicator_Selection()
	{
		Variables.Current_Selected_Section = 1;
		Dictionary<int, List<string>> data = Read_CSV.Read_Bot_Settings();

		GameObject indicator_selection = replace_object(Variables.Indicator_Selection_Tag, indicatorSelection);

		Transform selection_header = indicator_selection.GetComponent<Transform>().GetChild(0);
		Transform selection_data = indicator_selection.GetComponent<Transform>().GetChild(1).GetChild(0);

		Button load_bot_button = selection_header.GetChild(1).GetComponent<Button>();
		load_bot_button.onClick.AddListener(delegate {Display_Saved_Bot_File(load_bot_button.gameObject);});

		Display_Variable_Data(data, indicatorSelectionHeaderRow, indicatorSelectionRow, selection_header, selection_data, true);
	}

	/// <summary>
	/// Section 2 shows the single sentimental indicator in row 12, with its settings in row 19. The
	/// weights panel is rebuilt only if that indicator is switched on.
	/// </summary>
	public void Show_Sentimental_Indicator_Selection()
	{
		Variables.Current_Selected_Section = 2;
		Dictionary<int, List<string>> data = Read_CSV.Read_Bot_Settings();

		GameObject indicator_selection = replace_object(Variables.Indicator_Selection_Tag, indicatorSelection);

		Transform selection_header = indicator_selection.GetComponent<Transform>().GetChild(0);
		Transform selection_data = indicator_selection.GetComponent<Transform>().GetChild(1).GetChild(0);

		Button load_bot_button = selection_header.GetChild(1).GetComponent<Button>();
		load_bot_button.onClick.AddListener(delegate {Display_Saved_Bot_File(load_bot_button.gameObject);});

		Display_Sentimental_Indicator_Data(data, sentimentalIndicatorSelectionHeaderRow, sentimentalIndicatorSelectionRow, selection_header, selection_data);
	}

	/// <summary>
	/// Rebuilds the weights panel for the indicators in rows 6 to 11. It does not change
	/// Current_Selected_Section, so it can be redrawn beside section 1 without changing what the
	/// settings menu sees.
	/// </summary>
	public void Show_Indicator_Weights_Selection()
	{
		Dictionary<int, List<string>> data = Read_CSV.Read_Bot_Settings();

		GameObject indicator_weights = replace_object(Variables.Indicator_Weights_Selection_Tag, indicatorWeights);
		
		Transform weight_header = indicator_weights.GetComponent<Transform>().GetChild(0);
		Transform weight_data = indicator_weights.GetComponent<Transform>().GetChild(1).GetChild(0);

		GameObject weight_next_button = indicator_weights.GetComponent<Transform>().GetChild(1).GetChild(1).gameObject;
		Button weight_next_button_events = weight_next_button.GetComponent<Button>();
		// The two listeners run in the order they were added: first the section-2 selection panel
		// is rebuilt, then its weights panel.
		weight_next_button_events.onClick.AddListener(delegate{Show_Sentimental_Indicator_Selection();});
		weight_next_button_events.onClick.AddListener(delegate{Show_Sentimental_Indicator_Weights_Selection();});
		
		Display_Indicator_Weights_Data(data, indicatorWeightsHeaderRow, indicatorWeightsRow, weight_header, weight_data, false);

		// Remaining Weights Text
		Transform weight_footer = indicator_weights.GetComponent<Transform>().GetChild(2);
		TextMeshProUGUI left_weight_footer_text = weight_footer.GetChild(0).GetComponent<TextMeshProUGUI>();
		TextMeshProUGUI right_weight_footer_text = weight_footer.GetChild(1).GetComponent<TextMeshProUGUI>();

		left_weight_footer_text.text = "Remaining Weights: ";
		// The footer shows whatever Variables.Remaining_Indicator_Weights holds at build time. It
		// is refreshed only when the panel is rebuilt or when Set_Parameters updates it from the
		// onEndEdit listeners.
		right_weight_footer_text.text = Variables.Remaining_Indicator_Weights.ToString() + "%";
	}

	/// <summary>
	/// Same panel and prefabs as Show_Indicator_Weights_Selection, but passes true so that only row
	/// 12 is listed. The next button leads on to section 3.
	/// </summary>
	public void Show_Sentimental_Indicator_Weights_Selection()
	{
		Dictionary<int, List<string>> data = Read_CSV.Read_Bot_Settings();

		GameObject sentimental_indicator_weights = replace_object(Variables.Indicator_Weights_Selection_Tag, indicatorWeights);
		
		Transform sentimental_weight_header = sentimental_indicator_weights.GetComponent<Transform>().GetChild(0);
		Transform sentimental_weight_data = sentimental_indicator_weights.GetComponent<Transform>().GetChild(1).GetChild(0);

		GameObject sentimental_weight_next_button = sentimental_indicator_weights.GetComponent<Transform>().GetChild(1).GetChild(1).gameObject;
		Button sentimental_weight_next_button_events = sentimental_weight_next_button.GetComponent<Button>();
		sentimental_weight_next_button_events.onClick.AddListener(delegate{Show_Trading_Strategy();});
		// The strategy list replaces the selection panel and the variables replace the weights
		// panel, in that order.
		sentimental_weight_next_button_events.onClick.AddListener(delegate{Show_Trading_Strategy_Variables();});
		
		Display_Indicator_Weights_Data(data, indicatorWeightsHeaderRow, indicatorWeightsRow, sentimental_weight_header, sentimental_weight_data, true);

		// Remaining Weights Text
		Transform sentimental_weight_footer = sentimental_indicator_weights.GetComponent<Transform>().GetChild(2);
		TextMeshProUGUI sentimental_left_weight_footer_text = sentimental_weight_footer.GetChild(0).GetComponent<TextMeshProUGUI>();
		TextMeshProUGUI sentimental_right_weight_footer_text = sentimental_weight_footer.GetChild(1).GetComponent<TextMeshProUGUI>();

		sentimental_left_weight_footer_text.text = "Remaining Weights: ";
		sentimental_right_weight_footer_text.text = Variables.Remaining_Sentimental_Indicator_Weights.ToString() + "%";
	}

	/// <summary>
	/// Section 3. The selection panel shows the strategy toggle and the weights panel is reset to
	/// the placeholder prefab. Show_Trading_Strategy_Variables fills the placeholder when asked.
	/// </summary>
	public void Show_Trading_Strategy()
	{
		Variables.Current_Selected_Section = 3;
		GameObject strategy_1 = replace_object(Variables.Indicator_Selection_Tag, indicatorSelection);
		replace_object(Variables.Indicator_Weights_Selection_Tag, sampleIndicator); 

		Transform strategy_header = strategy_1.GetComponent<Transform>().GetChild(0);
		Transform strategy_data = strategy_1.GetComponent<Transform>().GetChild(1).GetChild(0);

		Button load_bot_button = strategy_header.GetChild(1).GetComponent<Button>();
		load_bot_button.onClick.AddListener(delegate {Display_Saved_Bot_File(load_bot_button.gameObject);});

		Display_Trading_Strategy_Data(tradingStrategyHeaderRow, tradingStrategyRow, strategy_header, strategy_data);
	}

	/// <summary>
	/// Draws CSV rows 4 and 5 as either sliders or text inputs, based on Variables.Use_Sliders, on
	/// the panel tagged for weights. The save button writes all settings through
	/// Create_CSV.Save_Bot_Settings.
	/// </summary>
	public void Show_Trading_Strategy_Variables()
	{
		Dictionary<int, List<string>> data = Read_CSV.Read_Bot_Settings();
		
		GameObject trading_strategy_variables = replace_object(Variables.Indicator_Weights_Selection_Tag, sampleIndicator);
		
		Transform variable_header = trading_strategy_variables.GetComponent<Transform>().GetChild(0);
		Transform variable_data = trading_strategy_variables.GetComponent<Transform>().GetChild(1).GetChild(0);

		Button save_button = trading_strategy_variables.GetComponent<Transform>().GetChild(1).GetChild(1).GetComponent<Button>();
		save_button.onClick.AddListener(delegate{Create_CSV.Save_Bot_Settings();});
		
		Display_Trading_Strategy_Variables_Data(data, tradingStrategyHeaderRow, tradingStrategyVariablesRow, tradingStrategyVariablesSliderRow, variable_header, variable_data, Variables.Use_Sliders);
	}


    /// <summary>
    /// Builds the settings panel once and leaves it hidden. Show_Settings_Menu and
    /// Hide_Settings_Menu only toggle child 0 afterwards. The panel's fixed child layout is: 0
    /// cancel button, 1 data area, 2 close button. Inside the data area, 1 to 3 are the key fields,
    /// 4 is the exchange dropdown, and 5 and 6 are the expert toggles.
    /// </summary>
    public void Create_Settings_Menu()
    {
		GameObject settings = replace_object(Variables.Settings_Menu_Tag, settingsMenu);
		Transform settings_transform = settings.GetComponent<Transform>().GetChild(0);

		Button settings_cancel_button = settings_transform.GetChild(0).GetComponent<Button>();
		// Cancel first rebuilds the strategy variables if the slider choice changed, then hides
		// the panel. The refresh has to come first so that it compares against the state from
		// before the menu closes.
		settings_cancel_button.onClick.AddListener(delegate{Refresh_Trading_Strategy_Variables_Section();});
		settings_cancel_button.onClick.AddListener(delegate{Hide_Settings_Menu();});

		Transform data = settings_transform.GetChild(1);

		// Exchange Dropdown
		CustomDropdown exchange_dropdown = data.GetChild(4).GetComponent<CustomDropdown>();
		// New exchange items are appended after any items the dropdown prefab already holds. This
		// count is passed to Select_Exchange so that dropdown positions can be turned back into
		// Possible_Exchanges indexes.
		int previous_dropdown_elements = exchange_dropdown.dropdownItems.Count;

		for (int i = 0; i < Variables.Possible_Exchanges.Count; i++)
		{
			int index = previous_dropdown_elements + i;
			// One exchange identifier is shown under a different display name. Every other
			// identifier is shown as stored.
			string display_name = Variables.Possible_Exchanges[i] == "CryptoCom" ? "Crypto.com" : Variables.Possible_Exchanges[i];
			CustomDropdown.Item new_item = new ()
			{
				itemIndex = index,
				itemName = display_name
			};

			// The listener reads exchange_dropdown.index when the item is selected, not the loop's
			// index, and then subtracts the offset inside Select_Exchange.
			new_item.OnItemSelection.AddListener(delegate{Select_Exchange(exchange_dropdown, exchange_dropdown.index, previous_dropdown_elements);});
			new_item.itemIcon = ExchangeIcons[i];
			exchange_dropdown.dropdownItems.Add(new_item);
		}

		// Variables.Exchange_Name must be one of Possible_Exchanges. IndexOf returns -1 otherwise,
		// and Select_Exchange would then index out of range.
		int exchange_index = Get_Exchange_Index(Variables.Exchange_Name);
		exchange_dropdown.SetupDropdown();
		exchange_dropdown.ChangeDropdownInfo(exchange_index);
		// Runs the selection logic once at build time, so the key fields, passphrase visibility
		// and toggle positions match the stored exchange before the user touches anything.
		Select_Exchange(exchange_dropdown, exchange_index);
		

		// API Keys
		TMP_InputField settings_public_api_key = data.GetChild(1).GetComponent<TMP_InputField>();
		TMP_InputField settings_private_api_key = data.GetChild(2).GetComponent<TMP_InputField>();
		TMP_InputField settings_api_passphrase = data.GetChild(3).GetComponent<TMP_InputField>();
		// Each of the three fields re-saves all three current texts for the selected exchange when
		// its editing ends. A blank field keeps the saved value; see Set_API_Keys.
		settings_public_api_key.onEndEdit.AddListener(delegate{Set_API_Keys(Variables.Exchange_Name, settings_public_api_key.text, settings_private_api_key.text, settings_api_passphrase.text);});
		settings_private_api_key.onEndEdit.AddListener(delegate{Set_API_Keys(Variables.Exchange_Name, settings_public_api_key.text, settings_private_api_key.text, settings_api_passphrase.text);});
		settings_api_passphrase.onEndEdit.AddListener(delegate{Set_API_Keys(Variables.Exchange_Name, settings_public_api_key.text, settings_private_api_key.text, settings_api_passphrase.text);});

		// Save Expert Variables
		GameObject use_slider = data.GetChild(5).GetChild(1).gameObject;
		GameObject ignore_last_order = data.GetChild(6).GetChild(1).gameObject;

		Toggle use_slider_toggle = use_slider.GetComponent<Toggle>();
		Toggle ignore_last_order_toggle = ignore_last_order.GetComponent<Toggle>();

		// Use Sliders
		use_slider_toggle.isOn = Variables.Use_Sliders;
		use_slider_toggle.onValueChanged.AddListener(delegate { set_parameters.Toggle_Variable(use_slider, "Use_Sliders", true); });

		// Ignore Last Order
		ignore_last_order_toggle.isOn = Variables.Ignore_Last_Order;
		ignore_last_order_toggle.onValueChanged.AddListener(delegate { set_parameters.Toggle_Variable(ignore_last_order, "Ignore_Last_Order", true); });
		
		// Close Button
		Button settings_close_button = settings_transform.GetChild(2).GetComponent<Button>();
		settings_close_button.onClick.AddListener(delegate {main_menu.Close_App();});

		// The panel is created and then hidden. It is shown only by Show_Settings_Menu, which also
		// places its header.
		settings.GetComponent<Transform>().GetChild(0).gameObject.SetActive(false);
    }

	/// <summary>
	/// Shows the settings panel and moves its header to a y position that depends on the current
	/// section and on whether any toggle in the selection panel is on. The values are 26, 96 and
	/// 164; section codes outside 0 to 3 leave the position unchanged.
	/// </summary>
	public void Show_Settings_Menu()
	{
		Transform settings_transform = GameObject.FindGameObjectWithTag(Variables.Settings_Menu_Tag).GetComponent<Transform>();
		RectTransform settings_header_rect = settings_transform.GetChild(0).GetChild(2).GetComponent<RectTransform>();
		
		int pos_0 = 26;
		int pos_1 = 96;
		int pos_2 = 164;

		switch(Variables.Current_Selected_Section)
		{
			case 0:
				settings_header_rect.anchoredPosition = new Vector2(settings_header_rect.anchoredPosition.x, pos_0);
				break;

			case 1:
			case 2:
				// Sections 1 and 2 use the middle position when no toggle is on and the lowest
				// position when one is. Section 3 uses positions one step higher.
				if (!Is_Toggle_Enabled()){
					settings_header_rect.anchoredPosition = new Vector2(settings_header_rect.anchoredPosition.x, pos_1);
				}
				else{
					settings_header_rect.anchoredPosition = new Vector2(settings_header_rect.anchoredPosition.x, pos_2);
				}
				break;

			case 3:
				if (!Is_Toggle_Enabled()){
					settings_header_rect.anchoredPosition = new Vector2(settings_header_rect.anchoredPosition.x, pos_0);
				}
				else{
					settings_header_rect.anchoredPosition = new Vector2(settings_header_rect.anchoredPosition.x, pos_1);
				}
				break;
		}
		
		settings_transform.GetChild(0).gameObject.SetActive(true);
		// Moving the panel to the last sibling makes Unity UI draw it above the other panels under
		// the same parent.
		settings_transform.SetAsLastSibling();
	}

	public void Hide_Settings_Menu()
	{
		Transform settings_transform = GameObject.FindGameObjectWithTag(Variables.Settings_Menu_Tag).GetComponent<Transform>();
		settings_transform.GetChild(0).gameObject.SetActive(false);
	}

	/// <summary>
	/// Rebuilds the strategy variables panel only when three things hold: the slider setting
	/// changed since the last refresh, section 3 is on screen, and the strategy toggle is on. The
	/// previous value is recorded in every case.
	/// </summary>
	public void Refresh_Trading_Strategy_Variables_Section()
	{
		bool prev_is_toggled = false;
		// Is_Toggle_Enabled looks at whatever the selection panel holds. In section 3 that is the
		// strategy row, so its result is used only there.
		if (Variables.Current_Selected_Section == 3){
			prev_is_toggled = Is_Toggle_Enabled();
		}

		if (Variables.Previous_Use_Sliders != Variables.Use_Sliders)
		{
			if (Variables.Current_Selected_Section == 3)
			{
				if (prev_is_toggled){
					Show_Trading_Strategy_Variables();
				}
			}
		}
		Variables.Previous_Use_Sliders = Variables.Use_Sliders;
	}

	/// <summary>
	/// Switches the stored exchange, shows its saved keys and lays out the fields for it. When a
	/// complete key set exists for a newly chosen exchange, it authorizes and sets the trading
	/// pair. Callers from the dropdown pass the number of pre-existing items so that it can be
	/// subtracted.
	/// </summary>
	void Select_Exchange(CustomDropdown my_dropdown, int index, int previous_elements_count = 0)
	{
		// Turns a dropdown position into a Possible_Exchanges index. For example, with 2 built-in
		// items, selecting position 5 gives exchange index 3.
		index -= previous_elements_count; 
		// Compared before the overwrite below, so that reselecting the current exchange does not
		// trigger authorization again.
		bool same_exchange = Variables.Exchange_Name == Variables.Possible_Exchanges[index];
		Variables.Exchange_Name = Variables.Possible_Exchanges[index];
		// Saved through ES3 under the exchange-name key in the default settings file, so the
		// choice persists.
		es3.Save<string>(Variables.Exchange_Name_Key, Variables.Exchange_Name, Variables.Default_Settings);

		Transform settings_transform = my_dropdown.gameObject.transform.parent;

		// API Keys
		CustomInputField public_api_key = settings_transform.GetChild(1).GetComponent<CustomInputField>();
		CustomInputField private_api_key = settings_transform.GetChild(2).GetComponent<CustomInputField>();
		CustomInputField private_api_passphrase = settings_transform.GetChild(3).GetComponent<CustomInputField>();

		// API_Details entries are lists where index 0 is the key status and indexes 1 to 3 are the
		// public key, the private key and the passphrase. Each exchange name used here needs an
		// entry.
		public_api_key.inputText.text = Variables.API_Details[Variables.Exchange_Name][1];
		private_api_key.inputText.text = Variables.API_Details[Variables.Exchange_Name][2];
		private_api_passphrase.inputText.text = Variables.API_Details[Variables.Exchange_Name][3];
		
		// UpdateState is called after setting the text, so the custom input fields redraw for the
		// filled or empty text.
		public_api_key.UpdateState();
		private_api_key.UpdateState();
		private_api_passphrase.UpdateState();

		Transform use_slider_transform = settings_transform.GetChild(5).GetComponent<Transform>();
		Transform ignore_last_order_transform = settings_transform.GetChild(6).GetComponent<Transform>();

		Vector3 use_slider_position = use_slider_transform.localPosition;
		Vector3 ignore_last_order_position = ignore_last_order_transform.localPosition;

		// Only the exchange at position 12 of Possible_Exchanges uses a passphrase. For it the
		// third field is shown and both toggles move 80 units lower to make room; for the others
		// they move back up.
		if (Variables.Exchange_Name == Variables.Possible_Exchanges[12]){ // CryptoCom
			private_api_passphrase.gameObject.SetActive(true);
			use_slider_transform.localPosition = new Vector3(use_slider_position.x, -190f, use_slider_position.z);
			ignore_last_order_transform.localPosition = new Vector3(ignore_last_order_position.x, -270f, ignore_last_order_position.z);
		}
		else{
			private_api_passphrase.gameObject.SetActive(false);
			use_slider_transform.localPosition = new Vector3(use_slider_position.x, -110f, use_slider_position.z);
			ignore_last_order_transform.localPosition = new Vector3(ignore_last_order_position.x, -190f, ignore_last_order_position.z);
		}

		// Status "2" is the complete-key status that Set_API_Keys writes.
		if (Variables.API_Details[Variables.Exchange_Name][0] == "2" && !same_exchange){
			User_Manager.Authorize_API_Credentials(Variables.Exchange_Name, Variables.API_Details[Variables.Exchange_Name][1], Variables.API_Details[Variables.Exchange_Name][2], Variables.API_Details[Variables.Exchange_Name][3]);	
			try{
				// An empty Submitted_Trading_Pairs list makes [0] throw
				// ArgumentOutOfRangeException. That is caught and logged, so the exchange switch
				// still completes.
				User_Manager.Set_Trading_Pair(User_Manager.ExchangeClient, Variables.Exchange_Name, Variables.Submitted_Trading_Pairs[0].Name);
			}catch (ArgumentOutOfRangeException){
				Debug.LogWarning("Variables.Submitted_Trading_Pairs is not set.");
			}
		}
		Debug.Log("Exchange Selected: " + Variables.Exchange_Name);
	}

	int Get_Exchange_Index(string exchange_name){
		return Variables.Possible_Exchanges.IndexOf(exchange_name);
	}

	/// <summary>
	/// Merges new key text with the saved entry for an exchange and computes a status: "2" when
	/// every required part is present, "1" when some are, "0" when none are. It saves the result,
	/// updates the cache, and authorizes when the status is "2".
	/// </summary>
	void Set_API_Keys(string exchange_name, string public_key = "", string private_key = "", string api_passphrase = "")
	{
		// Default used when nothing is saved yet. In that case the inputs are stored as given,
		// without the trimming below.
		List<string> api_key_details = new()
		{
			{"0"},
			{public_key},
			{private_key},
			{api_passphrase}
		};
				
		// When a saved entry exists, blank or whitespace-only inputs keep the saved value, and
		// nonblank inputs replace it. The local variables are also set to the merged values so
		// that the status below is computed on the final key set.
		if(es3.KeyExists(exchange_name, Variables.Save_Settings))
		{
			api_key_details = es3.Load<List<string>>(exchange_name, Variables.Save_Settings);
			
			public_key = public_key.Trim();
			private_key = private_key.Trim();
			api_passphrase = api_passphrase.Trim();
			if (public_key != "") {
				api_key_details[1] = public_key;
			}
			else{
				public_key = api_key_details[1];
			}
				
			if (private_key != "") {
				api_key_details[2] = private_key;
			}
			else{
				private_key = api_key_details[2];
			}

			if (api_passphrase != "") {
				api_key_details[3] = api_passphrase;
			}
			else{
				api_passphrase = api_key_details[3];
			}	
		}

		// The exchange at position 12 needs three parts; the others need two. Example: a public
		// and private key with an empty passphrase give "2" for an ordinary exchange but "1" for
		// that one.
		if (exchange_name == Variables.Possible_Exchanges[12]){ // CryptoCom
			if (public_key != "" && private_key != "" && api_passphrase != "") {
				api_key_details[0] = "2";
			}
			else if (public_key != "" || private_key != "" || api_passphrase != "") {
				api_key_details[0] = "1";
			}
			else {
				api_key_details[0] = "0";
			}
		}
		else{ // Any Other Exchange
			if (public_key != "" && private_key != "") {
				api_key_details[0] = "2";
			}
			else if (public_key != "" || private_key != "") {
				api_key_details[0] = "1";
			}
			else {
				api_key_details[0] = "0";
			}
		}
		

		// Saved to the user settings file under the exchange name, separate from the
		// default-settings file that holds the selected exchange.
		es3.Save<List<string>>(exchange_name, api_key_details, Variables.Save_Settings);
		
		Variables.API_Details[exchange_name] = api_key_details;
		// Authorizes as soon as a complete key set is saved, even when the exchange has not
		// changed; Select_Exchange skips that case.
		if (api_key_details[0] == "2"){
			User_Manager.Authorize_API_Credentials(exchange_name, api_key_details[1], api_key_details[2], api_key_details[3]);
			try{
				User_Manager.Set_Trading_Pair(User_Manager.ExchangeClient, exchange_name, Variables.Submitted_Trading_Pairs[0].Name);
			}catch (ArgumentOutOfRangeException){
				Debug.LogWarning("Variables.Submitted_Trading_Pairs is not set.");
			}
		}
	}

	/// <summary>
	/// Loads the saved bot CSV into Variables fields by name and then redraws the current section.
	/// Row groups are handled differently: rows 0 to 5 are main variables and go through the
	/// _Setting_ lookup; rows 6 to 12 are indicators, where column 1 is the use flag and column 2
	/// is the weight; rows 13 and beyond go through the lookup after their last 10 characters are
	/// dropped.
	/// </summary>
	public void Display_Saved_Bot_File(GameObject button_gameobject){
		// The script-holder's instance of this class is the object whose lookup fields are read by
		// reflection below.
		Create_UI script = GameObject.FindWithTag(Variables.Script_Holder_Tag).GetComponent<Create_UI>();
		Dictionary<int, List<string>> saved_variable_data = Read_CSV.Read_Bot_Settings();
		
		string variable_name = "";
		string script_value = "";
		bool is_weight = false;

		for (int i = 0; i < saved_variable_data.Count; i++){ // For Each variable

			if (i >= 0 && i < 6){ // Main Variables
				// For example, a row named "Quantity" gives the prefix "Quantity_Setting_". With
				// column 1 that becomes the field Quantity_Setting_1, whose value is
				// "Quantity_Value".
				script_value = saved_variable_data[i][0] + "_Setting_"; 
			}
			else if (i >= 6 && i < 13){ // Indicator Settings
				script_value = saved_variable_data[i][0]; 
			}
			else if (i >= 13){ // Indicator Weights / Strategy
				script_value = saved_variable_data[i][0].Substring(0, saved_variable_data[i][0].Length - 10);
				script_value += "_Setting_";
			}

			// Column 0 is the row name, so data starts at column 1. The width is taken from row 0
			// and applied to every row. Empty cells are skipped and leave the current Variables
			// value as it is.
			for (int j = 1; j < saved_variable_data[0].Count; j++){ // For each data
				if (saved_variable_data[i][j] != ""){

					if (i < 6 || i >= 13){ // Main Variables / Selection
						// Resolves the Variables field name through the lookup field on this
						// class. GetField returns null for an unknown name, so every non-empty
						// cell in these rows needs a matching "_Setting_<column>" field.
						variable_name = typeof(Create_UI).GetField(script_value + j).GetValue(script).ToString();
					}
					else if (j == 1){ // Indicator Selection Use Bool
						// For indicator rows, a row named X gives Use_X_Value from column 1 and
						// X_Weight_Value from column 2. Any other non-empty column keeps the name
						// from the previous cell.
						variable_name = "Use_" + script_value + "_Value";
					}
					else if (j == 2){ // Indicator Weight Bool
						variable_name = script_value + "_Weight_Value";
						is_weight = true;
					}

					// The target field's current runtime type decides how the text is parsed:
					// Boolean, Int32 and Single are parsed, and anything else is stored as the raw
					// string.
					string variable_type = typeof(Variables).GetField(variable_name).GetValue(button_gameobject).GetType().Name;
					if (variable_type == "Boolean")
					{
						typeof(Variables).GetField(variable_name).SetValue(button_gameobject, Str_to_Bool(saved_variable_data[i][j]));
					}
					else if (variable_type == "Int32")
					{
						typeof(Variables).GetField(variable_name).SetValue(button_gameobject, int.Parse(saved_variable_data[i][j]));

					}
					else if (variable_type == "Single" && is_weight != false) // Convert a saved weight back to a percentage: times the share 100 / (group's indicators in use) the save divided it by
					{
						// Counts the indicators of this weight's group that the CSV marks as in
						// use: rows 6 to 11 for ordinary indicators, or row 12 alone for the
						// sentimental one.
						int in_use = 0;
						for (int k = (i < 12) ? 6 : 12; k < ((i < 12) ? 12 : 13); k++){
							if (Str_to_Bool(saved_variable_data[k][1])){
								in_use++;
							}
						}
						// Integer division. With 3 indicators in use the share is 33, so a saved
						// 0.5 becomes 16.5 and is rounded to two decimals. With none in use the
						// share is 100.
						int share = (in_use != 0) ? 100 / in_use : 100;
						typeof(Variables).GetField(variable_name).SetValue(button_gameobject, float.Parse((float.Parse(saved_variable_data[i][j]) * share).ToString("F2")));
					}
					else if (variable_type == "Single")
					{
						typeof(Variables).GetField(variable_name).SetValue(button_gameobject, float.Parse(saved_variable_data[i][j]));
					}
					else{
						typeof(Variables).GetField(variable_name).SetValue(button_gameobject, saved_variable_data[i][j]);
					}
					// Reset after each cell so that a weight flag cannot carry over to the next
					// float cell.
					is_weight = false;
				}
			}
		}

		// Both weight groups are recalculated from the newly loaded values before any panel reads
		// the remaining-weight totals.
		set_parameters.Calculate_Remaining_Weights(false);
		set_parameters.Calculate_Remaining_Weights(true);

		// Redraws the section that was on screen. Sections 2 and 3 rebuild their companion weights
		// or variables panel as well.
		switch (Variables.Current_Selected_Section){
			case 0:
				Show_Main_Variables();
				break;
			case 1:
				Show_Indicator_Selection();
				break;
			case 2:
				Show_Sentimental_Indicator_Selection();
				Show_Sentimental_Indicator_Weights_Selection();
				break;
			case 3:
				Show_Trading_Strategy();
				Show_Trading_Strategy_Variables();
				break;
		}
	}

	/// <summary>
	/// Builds the weights panel for one group: rows 6 to 11, or row 12 when the sentimental flag is
	/// set. Rows for indicators that are not in use are hidden. The count of in-use indicators is
	/// written back to Variables while the rows are built.
	/// </summary>
	void Display_Indicator_Weights_Data(Dictionary<int, List<string>> data, GameObject header_row_prefab, GameObject data_row_prefab, Transform header_row_parent, Transform data_row_parent, bool sentimental_indicators)
	{
		// Display Header
		GameObject row = Instantiate(header_row_prefab, header_row_parent);
		row.name = $"Row 0";
		
		// The assignment expression resets the group's Variables counter to 0 and also starts the
		// local count at 0.
		int indicator_cnt = (sentimental_indicators != true) ? Variables.Indicators_to_Use = 0: Variables.Sentimental_Indicators_to_Use = 0;
		bool to_be_toggled = false;

		// Display Indicators
		for (int i = (sentimental_indicators != true) ? 6 : 12; i < ((sentimental_indicators != true) ? 12 : 13); i++)
		{
			row = Instantiate(data_row_prefab, data_row_parent);
			row.name = $"Input Row " + (i - ((sentimental_indicators != true) ? 6 : 12)).ToString();

			// Display Indicator Name
			for (int j = 0; j < data[0].Count; j++)
			{
				// Cells are visited by column. Column 0 sets the label and column 2 wires the
				// weight input; any other column, and empty cells, do nothing here.
				if (data[i][j] != "")
				{
					if (j == 0)
					{
						string indicator_string = data[i][j].Replace('_', ' ');
						row.GetComponent<Transform>().GetChild(0).GetComponent<TextMeshProUGUI>().text = indicator_string;
					}
					else if (j == 2) // Indicator Weight
					{
						Transform main_box = row.GetComponent<Transform>().GetChild(1);
						GameObject input_text_gameobject = main_box.gameObject;

						TextMeshProUGUI placeholder_text = main_box.GetChild(0).GetChild(1).GetComponent<TextMeshProUGUI>();
						TMP_InputField input_text = input_text_gameobject.GetComponent<TMP_InputField>();
						Indicator_Weight_Functions indicator_weight_functions = input_text_gameobject.GetComponent<Indicator_Weight_Functions>();
						
						string indicator_variable_inputs_name = "Use_" + data[i][0] + "_Value";

						// The use flag is read through its string form, so only a value whose
						// ToString is "True" counts as in use.
						if (typeof(Variables).GetField(indicator_variable_inputs_name).GetValue(input_text_gameobject).ToString() == "True"){
							row.SetActive(true);
							indicator_cnt++;
							
							if (sentimental_indicators == true)
								Variables.Sentimental_Indicators_to_Use = indicator_cnt;
							else
								Variables.Indicators_to_Use = indicator_cnt;

							if(!to_be_toggled){
								// The first in-use indicator enables the panel's next button.
								// Child 1 of the container's parent is taken to be that button, as
								// in the Show_ methods. With no indicator in use the button is
								// left as the prefab has it.
								data_row_parent.parent.GetChild(1).gameObject.SetActive(true);
								to_be_toggled = true;
							}
						}
						else{
							row.SetActive(false);
						}

						string indicator_setting_name = data[i][0] + "_Weight_Value";
						// The placeholder shows the stored weight, for example "Weight (25%)". The
						// input itself starts empty.
						placeholder_text.text = "Weight (" + typeof(Variables).GetField(indicator_setting_name).GetValue(input_text_gameobject) + "%)";
						
						// Save Indicator Weights
						input_text.onEndEdit.AddListener(delegate { set_parameters.Input_Field(input_text_gameobject, indicator_setting_name); });
						input_text.onEndEdit.AddListener(delegate { set_parameters.Show_Remaining_Weights(sentimental_indicators);  });
						input_text.onEndEdit.AddListener(delegate { indicator_weight_functions.add_percentage_sign();  });
						input_text.onEndEdit.AddListener(delegate { indicator_weight_functions.remaining_weights_limiter(sentimental_indicators);  });
					}
				}
			}
		}
	}

	/// <summary>
	/// Fills the main-variables section (rows 0 to 3) or the indicator-selection section (rows 6 to
	/// 11). In selection mode, a row's settings cells are read from the row 7 below it, and each
	/// cell's value type picks a toggle, an input or a dropdown slot in the row prefab.
	/// </summary>
	void Display_Variable_Data(Dictionary<int, List<string>> data, GameObject header_row_prefab, GameObject data_row_prefab, Transform header_row_parent, Transform data_row_parent, bool indicator_selection)
	{
		// Display Header
		GameObject row = Instantiate(header_row_prefab, header_row_parent);
		row.name = $"Row 0";			

		int start_row = (indicator_selection != false) ? 6 : 0;  // Either start at index 6 or 0
		// The end value is exclusive, so main mode covers rows 0, 1, 2 and 3, and selection mode
		// covers rows 6 to 11.
		int end_row = (indicator_selection != false) ? 12 : 4; // Either end at index 12 or 4

		bool to_be_toggled = false;

		for (int i = start_row; i < end_row; i++)
		{
			// Both branches add 7. For example, indicator row 6 reads its settings from row 13. In
			// main mode weight_index is computed but not used.
			int weight_index = i + ((indicator_selection != false) ? 7 : 7); // +7 to get to the index matching weight
			row = Instantiate(data_row_prefab, data_row_parent);
			row.name = $"Input Row " + ((indicator_selection != false) ? i - 6 : i).ToString();

			for (int j = 0; j < data[0].Count; j++)
			{
				if (data[i][j] != ""){
					if (j == 0){ // Indicator Name
						string indicator_string = data[i][j].Replace('_', ' ');
						row.GetComponent<Transform>().GetChild(0).GetComponent<TextMeshProUGUI>().text = indicator_string;
					}
					else if (j == 1){ // Indicator Select

						if (indicator_selection != false){ // Trading Indicator Toggle
							GameObject use_indicator = row.GetComponent<Transform>().GetChild(1).gameObject;
							Toggle use_indicator_toggle = use_indicator.GetComponent<Toggle>();
							
							string variable_name = "Use_" + data[i][0] + "_Value";

							// isOn is restored before the listeners are added, so loading the
							// saved state neither writes the variable back nor rebuilds the
							// weights panel.
							use_indicator_toggle.isOn = typeof(Variables).GetField(variable_name).GetValue(use_indicator).ToString() == "True";
							use_indicator_toggle.onValueChanged.AddListener(delegate { set_parameters.Toggle_Variable(use_indicator, variable_name, false); });
							use_indicator_toggle.onValueChanged.AddListener(delegate { Show_Indicator_Weights_Selection(); });

							// Opens the weights panel once per rebuild, for the first indicator
							// found switched on. Later rows skip it through to_be_toggled.
							if (use_indicator_toggle.isOn && !to_be_toggled){
								Show_Indicator_Weights_Selection();
								to_be_toggled = true;
							}
						}
					}
				}

				
				// Column 0 is skipped because it holds the row name. Main mode reads the row's own
				// cells, and selection mode reads the settings row.
				if (data[(indicator_selection != false) ? weight_index : i][j] != "" && j >= 1){ // 1 for indicator selection 0 for main variables
					
					// The type comes from the cell text: "True" or "False" gives Bool, a value
					// that parses as a float gives Float, and anything else gives Text. Each type
					// has its own child group in the row prefab, and column j uses slot j - 1 of
					// that group.
					string data_type = Get_Data_Type(data[((indicator_selection != false) ? weight_index : i)][j]);

					if (indicator_selection == false && i == 0){ // Trading Pair is selected as text but is of float type
						data_type = "Float";
					}

					// Display Items
					switch (data_type)
					{
						case "Bool": // Bool
							Transform row_transform1 = row.GetComponent<Transform>();
							GameObject bool_toggle_gameobject;
							if (indicator_selection != false){ // Indicator Selection
								 // Selection rows hold an extra toggle at child 1, so every widget
								 // group sits one child further along than in main rows: toggles
								 // at 3 instead of 2, inputs at 2 instead of 1, dropdowns at 4
								 // instead of 3.
								 bool_toggle_gameobject = row_transform1.GetChild(3).GetChild(j - 1).gameObject;
							}
							else{ // Main Variables
								 bool_toggle_gameobject = row_transform1.GetChild(2).GetChild(j - 1).gameObject;
							}
							
							TextMeshProUGUI[] bool_texts = bool_toggle_gameobject.GetComponentsInChildren<TextMeshProUGUI>();
							Toggle bool_toggle = bool_toggle_gameobject.GetComponent<Toggle>();

							Set_Toggle(data, i, j, bool_toggle_gameobject, bool_texts, bool_toggle);

							break;

						case "Float": // Float
							Transform row_transform2 = row.GetComponent<Transform>();
							GameObject input_text_gameobject;
							if (indicator_selection != false){ // Indicator Selection Settings
								input_text_gameobject = row_transform2.GetChild(2).GetChild(j - 1).gameObject;
							}
							else{ // Main Variables
								input_text_gameobject = row_transform2.GetChild(1).GetChild(j - 1).gameObject;
							}
							
							TextMeshProUGUI placeholder_text = input_text_gameobject.GetComponent<Transform>().GetChild(0).GetChild(0).GetComponent<TextMeshProUGUI>();
							TMP_InputField input_text = input_text_gameobject.GetComponent<TMP_InputField>();

							Set_Input_Text(data, i, j, input_text_gameobject, placeholder_text, input_text);
							
							break;

						case "Text": // Text
							Transform row_transform3 = row.GetComponent<Transform>();
							GameObject dropdown_gameobject;

							
							if (indicator_selection != false){
								dropdown_gameobject = row_transform3.GetChild(4).GetChild(j - 1).gameObject;
							}
							else{ // Main Variables
								dropdown_gameobject = row_transform3.GetChild(3).GetChild(j - 1).gameObject;
							}
							
							CustomDropdown dropdown = dropdown_gameobject.GetComponent<CustomDropdown>();

							Set_Dropdown(data, i, j, dropdown_gameobject, dropdown);
							
							break;
					}
				}
			}
		}
	}

	/// <summary>
	/// Selection view for the sentimental group only. It has the same structure as the selection
	/// branch of Display_Variable_Data, but is fixed to row 12 with settings in row 19, and it
	/// opens the sentimental weights panel instead.
	/// </summary>
	void Display_Sentimental_Indicator_Data(Dictionary<int, List<string>> data, GameObject header_row_prefab, GameObject data_row_prefab, Transform header_row_parent, Transform data_row_parent)
	{
		// Display Header
		GameObject row = Instantiate(header_row_prefab, header_row_parent);
		row.name = $"Row 0";			

		int start_row = 12;  
		int end_row = 13;

		bool to_be_toggled = false;

		for (int i = start_row; i < end_row; i++)
		{
			int weight_index = i + 7;
			row = Instantiate(data_row_prefab, data_row_parent);
			row.name = $"Input Row " + (i - 12).ToString();

			for (int j = 0; j < data[0].Count; j++)
			{
				if (data[i][j] != ""){
					if (j == 0){ // Indicator Name
						string indicator_string = data[i][j].Replace('_', ' ');
						row.GetComponent<Transform>().GetChild(0).GetComponent<TextMeshProUGUI>().text = indicator_string;
					}
					else if (j == 1){ // Indicator Select
						GameObject use_indicator = row.GetComponent<Transform>().GetChild(1).gameObject;
						Toggle use_indicator_toggle = use_indicator.GetComponent<Toggle>();
						
						string variable_name = "Use_" + data[i][0] + "_Value";

						use_indicator_toggle.isOn = typeof(Variables).GetField(variable_name).GetValue(use_indicator).ToString() == "True";
						use_indicator_toggle.onValueChanged.AddListener(delegate { set_parameters.Toggle_Variable(use_indicator, variable_name, false); });
						use_indicator_toggle.onValueChanged.AddListener(delegate { Show_Sentimental_Indicator_Weights_Selection(); });

						// Runs at most once, since this loop covers a single row. The flag keeps
						// the structure parallel to Display_Variable_Data.
						if (use_indicator_toggle.isOn && !to_be_toggled){
							Show_Sentimental_Indicator_Weights_Selection();
							to_be_toggled = true;
						}
					}
				}

				if (data[weight_index][j] != "" && j >= 1){ 
					
					string data_type = Get_Data_Type(data[weight_index][j]);
					
					switch (data_type)
					{
						case "Bool":
							Transform row_transform1 = row.GetComponent<Transform>();
							GameObject bool_toggle_gameobject = row_transform1.GetChild(3).GetChild(j - 1).gameObject;

							TextMeshProUGUI[] bool_texts = bool_toggle_gameobject.GetComponentsInChildren<TextMeshProUGUI>();
							Toggle bool_toggle = bool_toggle_gameobject.GetComponent<Toggle>();

							Set_Toggle(data, i, j, bool_toggle_gameobject, bool_texts, bool_toggle);

							break;

						case "Float":
							Transform row_transform2 = row.GetComponent<Transform>();
							GameObject input_text_gameobject = row_transform2.GetChild(2).GetChild(j - 1).gameObject;
							TextMeshProUGUI placeholder_text = input_text_gameobject.GetComponent<Transform>().GetChild(0).GetChild(0).GetComponent<TextMeshProUGUI>();
							TMP_InputField input_text = input_text_gameobject.GetComponent<TMP_InputField>();

							Set_Input_Text(data, i, j, input_text_gameobject, placeholder_text, input_text);
							
							break;

						case "Text":
							Transform row_transform3 = row.GetComponent<Transform>();

							GameObject dropdown_gameobject = row_transform3.GetChild(4).GetChild(j - 1).gameObject;
							CustomDropdown dropdown = dropdown_gameobject.GetComponent<CustomDropdown>();

							Set_Dropdown(data, i, j, dropdown_gameobject, dropdown);
							
							break;
					}
				}
			}
		}
	}

	/// <summary>
	/// Draws the single strategy row. Its toggle is bound to Variables.Use_Trading_Strategy_1, and
	/// flipping it rebuilds the variables panel, which shows content only while the flag is true.
	/// </summary>
	void Display_Trading_Strategy_Data(GameObject header_row_prefab, GameObject data_row_prefab, Transform header_row_parent, Transform data_row_parent)
	{
		// Display Header
		GameObject row = Instantiate(header_row_prefab, header_row_parent);
		row.name = $"Row 0";

		GameObject strategy_data_row = Instantiate(data_row_prefab, data_row_parent);
		strategy_data_row.name = $"Row 1";

		TextMeshProUGUI title = strategy_data_row.GetComponent<Transform>().GetChild(0).GetComponent<TextMeshProUGUI>();
		title.text = "Trading Strategy 1";

		GameObject toggle_gameobject = strategy_data_row.GetComponent<Transform>().GetChild(1).gameObject;
		Toggle toggle = toggle_gameobject.GetComponent<Toggle>();
		// Restored before the listeners are added, so setting the initial state does not trigger a
		// rebuild.
		toggle.isOn = typeof(Variables).GetField("Use_Trading_Strategy_1").GetValue(toggle_gameobject).ToString() == "True";
		toggle.onValueChanged.AddListener(delegate { set_parameters.Toggle_Variable(toggle_gameobject, "Use_Trading_Strategy_1", false); });
		toggle.onValueChanged.AddListener(delegate { Show_Trading_Strategy_Variables(); });
	}

	/// <summary>
	/// Draws nothing, not even a header, when strategy 1 is off. Otherwise it lists CSV rows 4 and
	/// 5 as sliders or text inputs and enables the panel's save button.
	/// </summary>
	void Display_Trading_Strategy_Variables_Data(Dictionary<int, List<string>> data, GameObject header_row_prefab, GameObject data_row_text_prefab, GameObject data_row_slider_prefab, Transform header_row_parent, Transform data_row_parent, bool use_slider = true)
	{
		if(Variables.Use_Trading_Strategy_1){
			// Display Header
			GameObject row = Instantiate(header_row_prefab, header_row_parent);
			row.name = $"Row 0";
			row.transform.GetChild(0).GetComponent<TextMeshProUGUI>().text = "Variable Name";
			row.transform.GetChild(1).GetComponent<TextMeshProUGUI>().text = "Variable Value";

			// Child 1 of the container's parent is the save button that
			// Show_Trading_Strategy_Variables wired up.
			data_row_parent.parent.GetChild(1).gameObject.SetActive(true);

			for (int i = 4; i < 6; i++)
			{
				GameObject strategy_data_row;

				// Choose between Text Input & Slider Version
				if (use_slider){
					strategy_data_row = Instantiate(data_row_slider_prefab, data_row_parent);
				}
				else{
					strategy_data_row = Instantiate(data_row_text_prefab, data_row_parent);
				}
				
				strategy_data_row.name = $"Input Row " + (i - 4).ToString();

				for (int j = 0; j < data[0].Count; j++)
				{
					if (data[i][j] != "" && j == 0)
					{
						string indicator_string = data[i][j].Replace('_', ' ');
						strategy_data_row.GetComponent<Transform>().GetChild(0).GetComponent<TextMeshProUGUI>().text = indicator_string;
					}

					// Every non-empty data column configures the same child 1 widget. The lookup
					// field comes from the column number, so a row with several filled columns
					// would be rebound by each one.
					if (data[i][j] != "" && j >= 1)
					{
						GameObject input_slider_gameobject = strategy_data_row.GetComponent<Transform>().GetChild(1).gameObject;
						if(use_slider)
						{
							SliderManager input_slider = input_slider_gameobject.GetComponent<SliderManager>();
							Set_Slider(data, i, j, input_slider_gameobject, input_slider);
						}
						else{
							TextMeshProUGUI placeholder_text = input_slider_gameobject.GetComponent<Transform>().GetChild(0).GetChild(1).GetComponent<TextMeshProUGUI>();
							TMP_InputField input_text = input_slider_gameobject.GetComponent<TMP_InputField>();

							Set_Input_Text(data, i, j, input_slider_gameobject, placeholder_text, input_text);
						}
					}
				}
			}
		}
	}

	/// <summary>
	/// Swaps a tagged UI panel for a new prefab instance in the same parent and with the same name,
	/// so later lookups by name and tag still find it. At least one object must carry the tag, or
	/// indexing the empty array throws.
	/// </summary>
	GameObject replace_object(string parent_tag, GameObject prefab){

		GameObject[] old_game_objects = GameObject.FindGameObjectsWithTag(parent_tag);
		// Parent and name come from the first match only. If several objects share the tag, they
		// are all destroyed and the new one goes where the first one was.
		Transform old_transform = old_game_objects[0].transform.parent;
		string name = old_game_objects[0].name;

		// Destroy in Unity takes effect at the end of the frame, so a second replace in the same
		// frame still finds and destroys earlier instances of the panel.
		foreach (GameObject go in old_game_objects)
			Destroy(go);
		
		// Instantiate does not copy listeners added at runtime, so the replacement's buttons start
		// with only the prefab's own events.
		GameObject new_game_object = Instantiate(prefab, old_transform);
		new_game_object.name = name;
		return new_game_object;
	}

	/// <summary>
	/// Linear remap between ranges. For example, 0.3 in [0, 1] mapped to [0, 100] gives 30. A
	/// zero-width source range returns new_min instead of dividing by zero. The result is not
	/// clamped, so values outside the old range map outside the new one.
	/// </summary>
	public static float Convert_Value(float old_value, float old_min, float old_max, float new_min, float new_max)
	{
		float old_range = (old_max - old_min);
		float new_value;

		if (old_range == 0){ // Set to min if old_max = old_min
			new_value = new_min;
		}
		else{
			float new_range = (new_max - new_min);  
			new_value = (((old_value - old_min) * new_range) / old_range) + new_min;
		}
		return new_value;
	}

	bool Str_to_Bool(string input_value)
	{
		// Case-insensitive, so "TRUE" and "True" both give true. Any other text, including "1",
		// gives false.
		if (input_value.ToLower() == "true"){
			return true;
		}
		else{
			return false;
		}

	}

	/// <summary>
	/// Takes 0 to 255 channel values and returns Unity's 0 to 1 floats. For example, 255 maps to
	/// 1.0 and 128 to about 0.502. Alpha defaults to opaque.
	/// </summary>
	Color RGBToColor(int r, int g, int b, int a = 255) {
		return new Color(r / 255.0f, g / 255.0f, b / 255.0f, a / 255.0f);
	}

	/// <summary>
	/// Reduces an indicator trade CSV to the header row plus the rows for one transaction number.
	/// Only source columns 2 to 5 are kept, renumbered as 0 to 3 in the result.
	/// </summary>
	Dictionary<int, List<string>> filter_indicator_trade_history(Dictionary<int, List<string>> indicator_trade_history, string filter_row_number)
	{
		Dictionary<int, List<string>> filtered_indicator_trade_history = new Dictionary<int, List<string>>();
		List<string> timeframe = new List<string>();
		List<string> timestamps = new List<string>();
		List<string> percentage_price_deviations = new List<string>();
		List<string> close_prices = new List<string>();

		filtered_indicator_trade_history.Add(0, timeframe);
		filtered_indicator_trade_history.Add(1, timestamps);
		filtered_indicator_trade_history.Add(2, percentage_price_deviations);
		filtered_indicator_trade_history.Add(3, close_prices);

		for (int i = 0; i < indicator_trade_history[Variables.Transaction_Number].Count; i++){
			// Row 0 passes regardless of its value, so the filtered table keeps its column titles.
			if (indicator_trade_history[Variables.Transaction_Number][i] == filter_row_number || i == 0){
				// Columns past 5 are logged through the default case and not copied. The source is
				// expected to have exactly six columns.
				for(int j = 2; j < indicator_trade_history.Count; j++){

					string value = indicator_trade_history[j][i];
					
					switch(j){
						case 2:
							timeframe.Add(value);
							filtered_indicator_trade_history[0] = timeframe;
							break;
						case 3:
							timestamps.Add(value);
							filtered_indicator_trade_history[1] = timestamps;
							break;
						case 4:
							percentage_price_deviations.Add(value);
							filtered_indicator_trade_history[2] = percentage_price_deviations;
							break;
						case 5:
							close_prices.Add(value);
							filtered_indicator_trade_history[3] = close_prices;
							break;

						default:
							Debug.LogWarning("Create UI: Indicator_Trade_History\n  Col Value is not Between 2 and 5");
							print("  Row Value is: " + i);
							print("  Col Value is: " + j);
							break;
					}
				}
			}
		}

		return filtered_indicator_trade_history;
	}

	/// <summary>
	/// Builds a one-row summary with a "Summary: " label, dashes in the text columns, averages for
	/// quantity, signal strengths and prices, and sums for percentage and PNL. Each value is
	/// formatted with "G".
	/// </summary>
	Dictionary<int, List<string>> create_transaction_history_summary(Dictionary<int, List<string>> transaction_history_data)
	{
		Dictionary<int, List<string>> summary = new Dictionary<int, List<string>>();

		List<string> transaction_number = new List<string>();
		List<string> start_time = new List<string>();
		List<string> end_time = new List<string>();
		List<string> order_type = new List<string>();
		List<string> pair = new List<string>();
		List<string> quantity = new List<string>();
		List<string> bss = new List<string>();
		List<string> sss = new List<string>();
		List<string> buy_price = new List<string>();
		List<string> sell_price = new List<string>();
		List<string> percentage = new List<string>();
		List<string> pnl = new List<string>();

		summary.Add(Variables.Transaction_Number, transaction_number);
		summary.Add(Variables.Start_Time, start_time);
		summary.Add(Variables.End_Time, end_time);
		summary.Add(Variables.Order_Type, order_type);
		summary.Add(Variables.Pair, pair);
		summary.Add(Variables.Quantity, quantity);
		summary.Add(Variables.Buy_Signal_Strength, bss);
		summary.Add(Variables.Sell_Signal_Strength, sss);
		summary.Add(Variables.Buy_Price, buy_price);
		summary.Add(Variables.Sell_Price, sell_price);
		summary.Add(Variables.Percentage, percentage);
		summary.Add(Variables.PNL, pnl);

		// Iterates once per source column. Columns 0 to 11 each produce one cell, and any column
		// beyond 11 is logged without producing a cell.
		for (int i = 0; i < transaction_history_data.Count; i++){
			switch(i){
				case 0:
					transaction_number.Add("Summary: ");
					summary[Variables.Transaction_Number] = transaction_number;
					break;
				case 1:
					start_time.Add("-");
					summary[Variables.Start_Time] = start_time;
					break;
				case 2:
					end_time.Add("-");
					summary[Variables.End_Time] = end_time;
					break;
				case 3:
					order_type.Add("-");
					summary[Variables.Order_Type] = order_type;
					break;
				case 4:
					pair.Add("-");
					summary[Variables.Pair] = pair;
					break;
				case 5:
					quantity.Add(calculate_summary(transaction_history_data, i, true).ToString("G"));
					summary[Variables.Quantity] = quantity;
					break;
				case 6:
					bss.Add(calculate_summary(transaction_history_data, i, true).ToString("G"));
					summary[Variables.Buy_Signal_Strength] = bss;
					break;
				case 7:
					sss.Add(calculate_summary(transaction_history_data, i, true).ToString("G"));
					summary[Variables.Sell_Signal_Strength] = sss;
					break;
				case 8:
					buy_price.Add(calculate_summary(transaction_history_data, i, true).ToString("G"));
					summary[Variables.Buy_Price] = buy_price;
					break;
				case 9:
					sell_price.Add(calculate_summary(transaction_history_data, i, true).ToString("G"));
					summary[Variables.Sell_Price] = sell_price;
					break;
				case 10:
					percentage.Add(calculate_summary(transaction_history_data, i, false).ToString("G"));
					summary[Variables.Percentage] = percentage;
					break;
				case 11:
					pnl.Add(calculate_summary(transaction_history_data, i, false).ToString("G"));
					summary[Variables.PNL] = pnl;
					break;

				default:
					Debug.LogWarning("Create_UI: Transaction_History_Summary\n  Col Value is not Between 0 and 11");
					print("  Col Value is: " + i);
					break;
			}
		}

		return summary;
	}

	/// <summary>
	/// Adds up the values in one column that parse as floats in the current culture, starting at
	/// row 1 so the header is skipped. Text that does not parse is ignored in both the sum and the
	/// count. Example: "2", "n/a", "4" gives a sum of 6 and an average of 3.
	/// </summary>
	float calculate_summary(Dictionary<int, List<string>> transaction_history_data, int column, bool take_average)
	{
		float summary_value = 0;
		int non_null_values = 0;

		for (int i = 1; i < transaction_history_data[column].Count; i++)
		{
			if (float.TryParse(transaction_history_data[column][i], out float value))
			{
				summary_value += value;
				non_null_values++;
			}
		}

		// With no parsable values there is nothing to average, and the sum 0 is kept.
		if (take_average && non_null_values > 0){
			summary_value /= non_null_values;
		}

		return summary_value;
	}

	/// <summary>
	/// The comparisons are case-sensitive, so "true" in lower case is classified by the later
	/// checks rather than as Bool. Numbers are parsed with the current culture.
	/// </summary>
	string Get_Data_Type(string data){
		if (data != ""){
			if (data == "True" || data == "False")
				return "Bool";
			else if (float.TryParse(data, out float result))
				return "Float";
			else
				return "Text";
		}
		else{
			// Callers check that the cell is non-empty before asking, and a null type matches no
			// case in their switches.
			return null;
		}
	}
	
	/// <summary>
	/// Activates a toggle and labels both of its sides from the setting's field name. It restores
	/// the stored bool and then binds changes back to that same Variables field.
	/// </summary>
	void Set_Toggle(Dictionary<int, List<string>> data, int data_column, int data_row, GameObject toggle_gameobject, TextMeshProUGUI[] toggle_texts, Toggle toggle_component)
	{
		toggle_gameobject.SetActive(true);
		// Despite the parameter names, data_column picks the CSV row and data_row is the column
		// number, which together form keys such as "X_Setting_2".
		string indicator_name = data[data_column][0] + "_Setting_" + data_row;
		string indicator_setting_name = (string)typeof(Create_UI).GetField(indicator_name).GetValue(this);
		// The value is round-tripped through ToString and bool.Parse, so the Variables field must
		// hold something whose text is "True" or "False".
		bool var_val = bool.Parse(typeof(Variables).GetField(indicator_setting_name).GetValue(toggle_gameobject).ToString());

		// "EMAs_and_SMAs_Ignore_Smaller_EMA_Value" to "Ignore_Smaller_EMA"
		string name_without_pre_and_post = indicator_setting_name.Remove(0, data[data_column][0].Length + 1).Replace("_Value", "").Replace("_", " ");

		toggle_texts[0].text = name_without_pre_and_post;
		toggle_texts[1].text = "Don't " + name_without_pre_and_post;

		toggle_component.isOn = var_val;
		toggle_component.onValueChanged.AddListener(delegate { set_parameters.Toggle_Variable(toggle_gameobject, indicator_setting_name, false); });
	}

	/// <summary>
	/// Activates an input and shows a readable setting name with the current value as placeholder
	/// text. Editing stores the value through Set_Parameters.Input_Field.
	/// </summary>
	void Set_Input_Text(Dictionary<int, List<string>> data, int data_column, int data_row, GameObject input_text_gameobject, TextMeshProUGUI placeholder_text, TMP_InputField input_text)
	{
		input_text_gameobject.SetActive(true);
		string indicator_name = data[data_column][0] + "_Setting_" + data_row;
		string indicator_setting_name = (string)typeof(Create_UI).GetField(indicator_name).GetValue(this);
		
		// "EMAs_and_SMAs_Ignore_Smaller_EMA_Value" to "Ignore_Smaller_EMA"
		string name_without_pre_and_post = indicator_setting_name.Remove(0, data[data_column][0].Length).Replace("_Value", "").Replace("_", " ").TrimStart();
		placeholder_text.text = name_without_pre_and_post + " (" + typeof(Variables).GetField(indicator_setting_name).GetValue(input_text_gameobject) + ")";
		input_text.onEndEdit.AddListener(delegate { set_parameters.Input_Field(input_text_gameobject, indicator_setting_name); });
	}

	/// <summary>
	/// Sets a slider to the stored value. For the buy and sell thresholds it also maps the value
	/// from the threshold's min/max into the slider's own range and applies green or red styling.
	/// </summary>
	void Set_Slider(Dictionary<int, List<string>> data, int data_column, int data_row, GameObject input_slider_gameobject, SliderManager input_slider)
	{
		input_slider_gameobject.SetActive(true);
		string indicator_name = data[data_column][0] + "_Setting_" + data_row;
		string indicator_setting_name = (string)typeof(Create_UI).GetField(indicator_name).GetValue(input_slider_gameobject);
		try{
			// A FormatException here skips the positioning and styling, but the change listener
			// below is still attached.
			float var_val = float.Parse(typeof(Variables).GetField(indicator_setting_name).GetValue(input_slider_gameobject).ToString());

			if (indicator_setting_name == Buy_Threshold_Setting_1){ // Called as settings variables

				// Takes Slider in up to 6 decimal places, converts the values
				var_val = Convert_Value(var_val, Variables.Buy_Threshold_Minimum, Variables.Buy_Threshold_Maximum, input_slider.mainSlider.minValue, input_slider.mainSlider.maxValue);
				GradientColorKey[] colorKeys = new GradientColorKey[] {
					new GradientColorKey(RGBToColor(121, 255, 140), 0f),
					new GradientColorKey(RGBToColor(95, 255, 40), 1f)
				};

				var buttonStyling = input_slider.gameObject.GetComponent<Slider>().colors;
				// Left Side
				input_slider.transform.GetChild(0).GetComponent<UIGradient>().EffectGradient.colorKeys = colorKeys;
				// Right Side
				input_slider.transform.GetChild(1).GetChild(0).GetComponent<UIGradient>().EffectGradient.colorKeys = colorKeys;
				
				// Handle
				input_slider.transform.GetChild(2).GetChild(0).GetComponent<Image>().color = RGBToColor(59, 245, 90);

				// Thumb on Hover + Pressed Outline
				buttonStyling.highlightedColor = RGBToColor(138, 218, 138);
				buttonStyling.pressedColor = RGBToColor(128, 196, 128);
				input_slider.gameObject.GetComponent<Slider>().colors = buttonStyling;


			}
			else if (indicator_setting_name == Sell_Threshold_Setting_1){
				
				// Takes Slider in up to 6 decimal places, converts the values
				var_val = Convert_Value(var_val, Variables.Sell_Threshold_Minimum, Variables.Sell_Threshold_Maximum, input_slider.mainSlider.minValue, input_slider.mainSlider.maxValue);

				GradientColorKey[] colorKeys = new GradientColorKey[] {
					new GradientColorKey(RGBToColor(255, 67, 106), 0f),
					new GradientColorKey(RGBToColor(255, 41, 6), 1f)
				};

				var buttonStyling = input_slider.gameObject.GetComponent<Slider>().colors;
				// Left Side
				input_slider.transform.GetChild(0).GetComponent<UIGradient>().EffectGradient.colorKeys = colorKeys;
				// Right Side
				input_slider.transform.GetChild(1).GetChild(0).GetComponent<UIGradient>().EffectGradient.colorKeys = colorKeys;


				// Handle
				input_slider.transform.GetChild(2).GetChild(0).GetComponent<Image>().color = RGBToColor(236, 39, 37);

				// Thumb on Hover + Pressed Outline
				buttonStyling.highlightedColor = RGBToColor(220, 142, 142);
				buttonStyling.pressedColor = RGBToColor(196, 132, 132);
				input_slider.gameObject.GetComponent<Slider>().colors = buttonStyling;

			}

			input_slider.valueText.text = var_val.ToString("F2");
			// The value is set before the listener is added, so the initial position does not call
			// Set_Parameters.Slider.
			input_slider.mainSlider.value = var_val;

		}
		catch (FormatException e){
			Debug.LogError(e);
		}
		

		
		input_slider.mainSlider.onValueChanged.AddListener(delegate { set_parameters.Slider(input_slider_gameobject, indicator_setting_name); });
	}
	/// <summary>
	/// Fills a dropdown with the options stored in a Variables list named after the setting plus
	/// "s", and preselects the stored value. For example, "Moving_Average_Type_Value" reads
	/// "Moving_Average_Type_Values".
	/// </summary>
	void Set_Dropdown(Dictionary<int, List<string>> data, int data_column, int data_row, GameObject dropdown_gameobject, CustomDropdown dropdown)
	{
		string indicator_name = data[data_column][0] + "_Setting_" + data_row;
		string indicator_setting_name = (string)typeof(Create_UI).GetField(indicator_name).GetValue(this);
		
		string var_val = typeof(Variables).GetField(indicator_setting_name).GetValue(dropdown_gameobject).ToString();
		List<string> names = typeof(Variables).GetField(indicator_setting_name + "s").GetValue(dropdown_gameobject) as List<string>;

		// Stays 0 when the stored value is not among the options. If the same name appears more
		// than once, the last match wins.
		int index = 0; // Default Index = 0
		int i = 0;
		foreach (string name in names)
		{
			// Create all the different entries for each MA in her
			dropdown.CreateNewItem(name, null); // Sprite = null for all items
			if (name == var_val)
			{
				index = i;
			}
			i++;
		}
		dropdown.enableIcon = false;
		
		// The selection is set before SetupDropdown so the dropdown builds with the right item
		// shown. The event listener is added after setup.
		dropdown.selectedItemIndex = index;
		dropdown.SetupDropdown();

		dropdown_gameobject.SetActive(true);
		dropdown.dropdownEvent.AddListener(delegate { set_parameters.Dropdown(dropdown_gameobject, indicator_setting_name);});
	}

	/// <summary>
	/// Returns true if any row in the selection panel's data list has its toggle (child 1 of the
	/// row) switched on. In section 3 that is the strategy toggle, and in sections 1 and 2 it is
	/// the indicator use toggles.
	/// </summary>
	bool Is_Toggle_Enabled()
	{
		// Relies on the selection panel layout that the Show_ methods build: child 1, then child
		// 0, is the data container.
		Transform indicator_selection_data = GameObject.FindGameObjectWithTag(Variables.Indicator_Selection_Tag).transform.GetChild(1).GetChild(0);

		// If True Sets the Weights Section active
		for (int i = 0; i < indicator_selection_data.childCount; i++)
		{
			// Get Option
			Transform option = indicator_selection_data.GetChild(i).GetChild(1);
			
			// Get Option Value
			Toggle toggle = option.GetComponent<Toggle>();
			if (toggle.isOn){
				return true;
			}
		}
		return false;
	}
}
