/*
 * Applies a string transformation chosen case-insensitively by name, using parameters already
 * split on commas; unknown types return the input unchanged.
 */
using System;
using System.Linq;
using System.Text.RegularExpressions;

namespace Shared
{
    public static class Helper
    {
        public static string Manipulate(this string value, string type, string[] parameters)
        {
            switch (type.ToLower())
            {
                case "substring":
                    // Any non-integer parameter, or more than two parameters, leaves the value
                    // unchanged. Start and length are clamped: for "abcdef" with 2,10, start is 2
                    // and length is min(10, 4) = 4, giving "cdef".
                    if (parameters.All(x => Int32.TryParse(x, out _)))
                    {
                        if (parameters.Length == 1)
                        {
                            value = value.Substring(Math.Min(Convert.ToInt16(parameters[0]), value.Length));
                        }
                        else if (parameters.Length == 2)
                        {
                            int start = Math.Min(Convert.ToInt16(parameters[0]), value.Length);
                            value = value.Substring(start, Math.Min(Convert.ToInt16(parameters[1]), value.Length - start));
                        }
                    }
                    break;

                case "format":
                    value = string.Format(parameters.Length > 0 ? string.Join(",", parameters) : "{0}", value);
                    break;

                case "regex.replace":
                    // All but the last parameter are rejoined as the pattern, and the last is the
                    // replacement; a single parameter is the pattern and its matches are removed.
                    value = Regex.Replace(value, string.Join(",", parameters.Take(Math.Max(parameters.Length - 1, 1))), parameters.Length > 1 ? parameters.Last() : "");
                    break;

                default:
                    break;
            }
            return value;
        }
    }
}
