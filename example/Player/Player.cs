// The host's part, as the Unity player does it: loads a scene, calls Start on its scripts, turns
// typed commands into clicks and keys, and prints the screen.
using System;
using System.Reflection;
using System.Text;
using Michsky.UI.ModernUIPack;
using TMPro;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// Keeps the loaded scene in static state shared by all its methods: Load must run before Execute,
/// Find or Screen, since they all start from Root.
/// </summary>
public static class Player
{
    public static GameObject Root;
    /// <summary>
    /// Set by the Application.quitting handler and cleared by Load; Main stops reading commands
    /// once it is true.
    /// </summary>
    public static bool Quit;

    static Player()
    {
        Application.quitting += () => Quit = true;
    }

    public static void Main(string[] args)
    {
        Load(args[0]);
        Console.Write(Screen());

        string command;
        // Ends when input runs out, as ReadLine then gives null, or when a command made the app
        // quit, in which case no screen follows.
        while (!Quit && (command = Console.ReadLine()) != null)
        {
            Execute(command);
            if (!Quit)
                Console.Write(Screen());
        }
    }

    /// <summary>Builds the scene's objects and prefab templates, then calls Start on every script.</summary>
    public static void Load(string scene_name)
    {
        SceneManager.LoadScene(scene_name);
        Quit = false;
        Root = new GameObject("Canvas");
        // The prefabs object is never put under Root, so Find and Screen cannot reach the
        // templates.
        GameObject prefabs = new GameObject("Prefabs");
        prefabs.SetActive(false);

        if (scene_name == Variables.Transaction_Viewer_Tag)
            Scenes.Build_Transaction_Viewer(Root, prefabs);
        else if (scene_name == Variables.Bot_Configurator_Tag)
            Scenes.Build_Bot_Configurator(Root, prefabs);
        else
            throw new ArgumentException("No scene named " + scene_name);

        // Start is looked up by reflection, private ones included, and skipped when a script has
        // none; DoNotWrapExceptions lets Run print the script's own exception type, and each
        // script gets its own Run, so one failing Start does not stop the rest.
        foreach (MonoBehaviour script in Root.GetComponentsInChildren<MonoBehaviour>())
            Run(() => script.GetType().GetMethod("Start", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance)?.Invoke(script, BindingFlags.DoNotWrapExceptions, null, null, null));
    }

    /// <summary>click, toggle, type PATH = TEXT, select PATH = INDEX, slide PATH = VALUE, show.</summary>
    public static void Execute(string command)
    {
        // Example: "type Left Page/Header/Title = 25" gives the command "type", the path "Left
        // Page/Header/Title" and the value "25"; names in a path may hold spaces, because only " =
        // " ends the path, and a bare command gives an empty path and value.
        string[] words = command.TrimStart().Split(' ', 2);
        string[] path_and_value = (words.Length > 1 ? words[1] : "").Split(" = ", 2);
        string path = path_and_value[0].TrimEnd();
        string value = path_and_value.Length > 1 ? path_and_value[1] : "";

        Run(() =>
        {
            switch (words[0])
            {
                case "show":
                    break;
                case "click":
                    Find(path).GetComponent<Button>().onClick.Invoke();
                    break;
                case "toggle":
                    Toggle toggle = Find(path).GetComponent<Toggle>();
                    toggle.isOn = !toggle.isOn;
                    break;
                case "type":
                    TMP_InputField input = Find(path).GetComponent<TMP_InputField>();
                    input.text = value;
                    // onEndEdit is raised by hand after the text is set, so listeners see the new
                    // value as they would when a user leaves the field.
                    input.onEndEdit.Invoke(value);
                    break;
                case "select":
                    CustomDropdown dropdown = Find(path).GetComponent<CustomDropdown>();
                    int index = int.Parse(value);
                    // Both index fields are set before the item's and the dropdown's events fire;
                    // an index past the last item throws at dropdownItems[index] after the fields
                    // have already changed.
                    dropdown.index = index;
                    dropdown.selectedItemIndex = index;
                    dropdown.dropdownItems[index].OnItemSelection.Invoke();
                    dropdown.dropdownEvent.Invoke(index);
                    break;
                case "slide":
                    Find(path).GetComponent<Slider>().value = float.Parse(value);
                    break;
                default:
                    Console.WriteLine("Unknown command: " + words[0]);
                    break;
            }
        });
    }

    /// <summary>The active object at the path of names below the scene's root, joined by "/".</summary>
    public static GameObject Find(string path)
    {
        Transform current = Root.transform;
        // Each name is matched only among the direct children of the previous match, and the first
        // active one wins; a name whose only match is inactive fails like a missing one.
        foreach (string name in path.Split('/'))
        {
            Transform found = null;
            for (int i = 0; i < current.childCount && found == null; i++)
                if (current.GetChild(i).name == name && current.GetChild(i).gameObject.activeSelf)
                    found = current.GetChild(i);
            current = found ?? throw new ArgumentException("No active object at " + path);
        }
        return current.gameObject;
    }

    public static string Screen()
    {
        StringBuilder screen = new StringBuilder();
        for (int i = 0; i < Root.transform.childCount; i++)
            Print(Root.transform.GetChild(i).gameObject, 0, screen);
        return screen.ToString();
    }

    static void Print(GameObject game_object, int depth, StringBuilder screen)
    {
        // Returning here also skips every child, so nothing below a hidden object is printed.
        if (!game_object.activeSelf)
            return;
        string shown = Shown(game_object);
        screen.Append(' ', depth * 2).Append(game_object.name).Append(shown == null ? "" : ": " + shown).Append('\n');

        // An input shows its own text or placeholder, so its text area is not printed.
        if (game_object.GetComponent<TMP_InputField>() == null)
            for (int i = 0; i < game_object.transform.childCount; i++)
                Print(game_object.transform.GetChild(i).gameObject, depth + 1, screen);
    }

    static string Shown(GameObject game_object)
    {
        // The first matching check decides, so an object with a text component shows its text even
        // if it also has a button.
        if (game_object.GetComponent<TextMeshProUGUI>() is TextMeshProUGUI text)
            return text.text;
        // With no text typed, the first TextMeshProUGUI below the input is shown, which in the
        // inputs Scenes builds is the Placeholder.
        if (game_object.GetComponent<TMP_InputField>() is TMP_InputField input)
            return "[" + (input.text != "" ? input.text : game_object.GetComponentInChildren<TextMeshProUGUI>()?.text) + "]";
        if (game_object.GetComponent<Toggle>() is Toggle toggle)
            return toggle.isOn ? "[x]" : "[ ]";
        // An index at or past the item count, as with a dropdown that has no items, shows "<>".
        if (game_object.GetComponent<CustomDropdown>() is CustomDropdown dropdown)
            return "<" + (dropdown.selectedItemIndex < dropdown.dropdownItems.Count ? dropdown.dropdownItems[dropdown.selectedItemIndex].itemName : "") + ">";
        if (game_object.GetComponent<Slider>() is Slider slider)
            return slider.value.ToString("F2");
        if (game_object.GetComponent<Button>() != null)
            return "(button)";
        return null;
    }

    /// <summary>An exception is printed, as Unity's console shows it, and the app goes on.</summary>
    static void Run(Action action)
    {
        try
        {
            action();
        }
        catch (Exception e)
        {
            Console.WriteLine(e.GetType().Name + ": " + e.Message);
        }
    }
}
