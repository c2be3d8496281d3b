/*
 * Joins array elements with a delimiter between them: {1,2,3} with "," gives "1,2,3".
 */
using System.Text;

public static class StringExtensions
{
    public static string ToFormattedString<T>(this T[] arr, string delimiter)
    {
        StringBuilder sb = new StringBuilder();
        for (int i = 0; i < arr.Length - 1; i++) sb.Append(arr[i] + delimiter);
        // Throws on an empty array.
        sb.Append(arr[arr.Length - 1]);
        return sb.ToString();
    }
}
