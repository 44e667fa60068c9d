// Stand-in for Odin Inspector (Sirenix.OdinInspector): its base class, which only changes how the
// editor serializes a script.
using UnityEngine;

namespace Sirenix.OdinInspector
{
    public class SerializedMonoBehaviour : MonoBehaviour
    {
    }
}
