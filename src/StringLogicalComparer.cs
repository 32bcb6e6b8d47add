using System;

namespace DrasaNex
{
    /// <summary>
    /// Orders strings naturally, so digit runs compare as numbers, e.g. "file2" sorts before
    /// "file10".
    /// </summary>
    public class StringLogicalComparer
    {
        // Support Numbers in String Comparisions - same as window explorer
        public static int Compare(string s1, string s2)
        {
            // A null sorts before any string, and an empty string sorts before any non-empty one.
            if (s1 == null && s2 == null)
                return 0;
            else if (s1 == null)
                return -1;
            else if (s2 == null)
                return 1;

            if (s1.Equals(String.Empty) && s2.Equals(String.Empty))
                return 0;
            if (s1.Equals(String.Empty))
                return -1;
            if (s2.Equals(String.Empty))
                return 1;


            int len1 = s1.Length;
            int len2 = s2.Length;
            int marker1 = 0;
            int marker2 = 0;

            // Walk through two the strings with two markers.
            while (marker1 < len1 && marker2 < len2)
            {
                char ch1 = s1[marker1];
                char ch2 = s2[marker2];

                // Some buffers we can build up characters in for each chunk.
                char[] space1 = new char[len1];
                int loc1 = 0;
                char[] space2 = new char[len2];
                int loc2 = 0;

                // Walk through all following characters that are digits or
                // characters in BOTH strings starting at the appropriate marker.
                // Collect char arrays.

                do
                {
                    space1[loc1++] = ch1;
                    marker1++;

                    if (marker1 < len1)
                    {
                        ch1 = s1[marker1];
                    }
                    else
                    {
                        break;
                    }
                } while (char.IsDigit(ch1) == char.IsDigit(space1[0]));

                do
                {
                    space2[loc2++] = ch2;
                    marker2++;

                    if (marker2 < len2)
                    {
                        ch2 = s2[marker2];
                    }
                    else
                    {
                        break;
                    }
                } while (char.IsDigit(ch2) == char.IsDigit(space2[0]));

                // If we have collected numbers, compare them numerically.
                // Otherwise, if we have strings, compare them alphabetically.
                string str1 = new string(space1);
                string str2 = new string(space2);

                int result;

                if (char.IsDigit(space1[0]) && char.IsDigit(space2[0]))
                {
                    // A digit run larger than int.MaxValue makes int.Parse throw.
                    int thisNumericChunk = int.Parse(str1);
                    int thatNumericChunk = int.Parse(str2);
                    result = thisNumericChunk.CompareTo(thatNumericChunk);
                }
                else
                {
                    // Non-numeric chunks use string.CompareTo, which is culture-sensitive.
                    result = str1.CompareTo(str2);
                }

                if (result != 0)
                    return result;
            }
            // If every compared chunk is equal, the shorter string sorts first.
            return len1 - len2;
        }
    }
}
