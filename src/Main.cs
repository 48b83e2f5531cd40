using UnityEngine;

/// <summary>
/// Fetches the forecast once the scene has started and shows the daily list when it comes back,
/// fresh or from the cache.
/// </summary>
public class Main : MonoBehaviour
{
    private void Start()
    {
        StartCoroutine(DarkSky.GetWeather(fresh => Daily.Instance.SetData()));
    }
}
