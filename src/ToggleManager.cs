/*
 * Base for buttons that cycle an integer setting kept in PlayerPrefs. Start loads the stored
 * value, or the subclass default, and each click advances it; every real change is saved, the
 * button's text and image are redrawn, and OnChange fires.
 */
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;
using TMPro;

internal abstract class ToggleManager : MonoBehaviour
{
    #region Inspector Variable

    [SerializeField] private UnityEvent OnChange;

    [SerializeField] private Button Button;

    [SerializeField] private TextMeshProUGUI Text;

    [SerializeField] private Image Image;

    #endregion

    #region Script Variable

    /// <summary>
    /// Starts at int.MinValue so the value loaded in Start normally differs and runs the full
    /// setter: save, redraw and OnChange.
    /// </summary>
    private int val = int.MinValue;

    #endregion

    #region Abstract Method

    protected abstract string GetKey();

    protected abstract int GetDefault();

    protected abstract int GetSize();

    protected abstract string GetLabel();

    protected abstract Sprite GetSprite();

    #endregion

    protected int Val
    {
        get
        {
            return val;
        }

        set
        {
            if (val == value) return;

            val = value;
            PlayerPrefs.SetInt(GetKey(), val);
            UpdateButton();
            OnChange.Invoke();
        }
    }

    #region Unity Message | 訊息

    private void Start()
    {
        Val = PlayerPrefs.GetInt(GetKey(), GetDefault());

        Button.onClick.AddListener(() => Val = GetNextVal());
    }

    #endregion

    protected int GetNextVal()
    {
        // Wraps after the last mode: with size 2, 0 goes to 1 and 1 goes to 0.
        if (Val < GetSize() - 1)
        {
            return Val + 1;
        }
        return 0;
    }

    private void UpdateButton()
    {
        Text.text = GetLabel();
        Image.sprite = GetSprite();
    }
}
