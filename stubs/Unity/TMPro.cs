// Stand-in for the TextMesh Pro package: only the members the scripts call. Not its code.
using UnityEngine;

namespace TMPro
{
    public class TextMeshProUGUI : Component
    {
        public string text { get; set; }
    }
}
