using System;
using UnityEngine;

/// <summary>
/// Holds the area whose forecast is shown; the scene sets the default one.
/// </summary>
public class AreaManager : MonoBehaviour
{
    [Serializable]
    public class Area
    {
        public string name;
        public float lat;
        public float lon;
    }

    [SerializeField]
    private Area DefaultArea = default;

    internal static Area Current { get; private set; }

    private void Awake()
    {
        Current = DefaultArea;
    }
}
