using TMPro;
using UnityEngine;

/// <summary>
/// Shows a line of text that may be longer than its cell.
/// </summary>
public class Ticker : MonoBehaviour
{
    [SerializeField]
    private TextMeshProUGUI Text = default;

    internal string text
    {
        set { Text.text = value; }
    }
}
