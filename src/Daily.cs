/*
 * Screen-level component for the daily forecast. Awake publishes it as the static Instance and
 * OnDestroy clears it. SetData shows the current area's name and reloads the scroller when one is
 * assigned.
 */
using UnityEngine;
using UnityEngine.UI;

public class Daily : MonoBehaviour
{
    [SerializeField]
    private DailyScrollerController DailyScrollerController = default;
    [SerializeField]
    private Text AreaName = default;

    internal static Daily Instance { get; private set; }

    private void Awake()
    {
        Instance = this;
    }

    private void OnDestroy()
    {
        Instance = null;
    }

    internal void SetData()
    {
        AreaName.text = AreaManager.Current.name;

        if (DailyScrollerController)
        {
            DailyScrollerController.UpdateScroller();
        }
    }
}
