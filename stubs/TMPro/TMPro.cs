// Stand-in for TextMeshPro (TMPro): a text and an input field, with the text they hold.
using UnityEngine;
using UnityEngine.Events;

namespace TMPro
{
    public class TextMeshProUGUI : MonoBehaviour
    {
        public string text = "";
    }

    /// <summary>Setting text raises nothing; the host raises onEndEdit when the field is left.</summary>
    public class TMP_InputField : MonoBehaviour
    {
        public string text = "";
        public UnityEvent<string> onEndEdit = new UnityEvent<string>();
    }
}
