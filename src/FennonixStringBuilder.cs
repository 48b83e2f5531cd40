/*
 * Concatenates two or three values into a new string using one lazily created StringBuilder that
 * every Join overload shares, so no builder is allocated per call. Each Join clears the builder
 * first and returns a separate string, so earlier results are unaffected by later calls.
 */
using System.Text;

internal struct FennonixStringBuilder
{
    /// <summary>
    /// Created on the first Clear and reused afterwards.
    /// </summary>
    static StringBuilder sb;

    static void Clear()
    {
        if (sb == null)
        {
            sb = new StringBuilder();
        }
        else
        {
            sb.Clear();
        }
    }

    internal static readonly string Space = " ";

    internal static string Join(int a, string b)
    {
        Clear();

        sb.Append(a);
        sb.Append(b);
        
        return sb.ToString();
    }

    /// <summary>
    /// Append(float) formats the number with the current culture.
    /// </summary>
    internal static string Join(float a, string b)
    {
        Clear();

        sb.Append(a);
        sb.Append(b);

        return sb.ToString();
    }

    internal static string Join(string a, string b)
    {
        Clear();

        sb.Append(a);
        sb.Append(b);

        return sb.ToString();
    }

    internal static string Join(int a, string b, string c)
    {
        Clear();

        sb.Append(a);
        sb.Append(b);
        sb.Append(c);

        return sb.ToString();
    }

    internal static string Join(string a, string b, string c)
    {
        Clear();

        sb.Append(a);
        sb.Append(b);
        sb.Append(c);

        return sb.ToString();
    }

    internal static string Join(float a, string b, string c)
    {
        Clear();

        sb.Append(a);
        sb.Append(b);
        sb.Append(c);

        return sb.ToString();
    }
}
