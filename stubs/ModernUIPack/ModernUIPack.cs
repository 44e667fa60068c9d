// Stand-in for Modern UI Pack (Michsky.UI.ModernUIPack): the dropdown, input field, slider and
// gradient components, holding their state; they draw nothing.
using System.Collections.Generic;
using TMPro;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

namespace Michsky.UI.ModernUIPack
{
    public class CustomDropdown : MonoBehaviour
    {
        public List<Item> dropdownItems = new List<Item>();
        public int selectedItemIndex;
        /// <summary>The item that was clicked last.</summary>
        public int index;
        public bool enableIcon = true;
        public UnityEvent<int> dropdownEvent = new UnityEvent<int>();

        public class Item
        {
            public int itemIndex;
            public string itemName = "";
            public Sprite itemIcon;
            public UnityEvent OnItemSelection = new UnityEvent();
        }

        public void CreateNewItem(string title, Sprite icon)
        {
            dropdownItems.Add(new Item { itemIndex = dropdownItems.Count, itemName = title, itemIcon = icon });
        }

        /// <summary>Builds the item list; with nothing drawn, the selected item shows as it is.</summary>
        public void SetupDropdown()
        {
        }

        /// <summary>Shows the item as selected without raising any event.</summary>
        public void ChangeDropdownInfo(int itemIndex)
        {
            selectedItemIndex = itemIndex;
            index = itemIndex;
        }
    }

    public class CustomInputField : MonoBehaviour
    {
        public TMP_InputField inputText;

        /// <summary>Moves the field's label by whether it holds text; nothing to move here.</summary>
        public void UpdateState()
        {
        }
    }

    public class SliderManager : MonoBehaviour
    {
        public Slider mainSlider;
        public TextMeshProUGUI valueText;
    }

    public class UIGradient : MonoBehaviour
    {
        public Gradient EffectGradient = new Gradient();
    }
}
