/// <summary>
/// Computes the 32-bit FNV-1a hash of a string's UTF-16 chars, XOR then multiply per char; null
/// gives 0, empty gives the offset basis.
/// </summary>
internal static class Fnv1aStringHasher
{
    internal static uint ComputeStringHash(string s)
    {
        uint result = 0;
        if (s != null)
        {
            result = 2166136261U;
            for (int i = 0; i < s.Length; i++)
            {
                result = (uint)((s[i] ^ result) * 16777619U);
            }
        }
        return result;
    }
}
