using System;

/// <summary>
/// Makes a value safe for one segment of a URL path.
/// </summary>
internal struct FennonixCodec
{
    internal static string Encode(string value)
    {
        return Uri.EscapeDataString(value);
    }
}
