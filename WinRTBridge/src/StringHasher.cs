/// <summary>
/// Hashes a string with 32-bit FNV-1a over its UTF-16 chars; null gives 0, and an empty string
/// gives 2166136261.
/// </summary>
internal sealed class StringHasher
{
    internal static uint ComputeStringHash(string s)
    {
        uint hash = 0;

        if (null != s)
        {
            hash = 2166136261;
            for (int it = 0, itEnd = s.Length; it != itEnd; ++it)
                hash = (s[it] ^ hash) * 16777619;
        }

        return hash;
    }
}
