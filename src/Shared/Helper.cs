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
                    if (parameters.Where(x=> Int32.TryParse(x, out int i) == true).Count() == parameters.Length)
                    {
                        if (parameters.Length == 1)
                        {
                            value = value.Substring(Convert.ToInt16(parameters[0]));
                        }
                        else if (parameters.Length == 2)
                        {
                            value = value.Substring(Convert.ToInt16(parameters[0]), Convert.ToInt16(parameters[1]));
                        }
                    }
                    break;

                case "format":
                    value = string.Format(parameters[0], value);
                    break;

                case "regex.replace":
                    value = Regex.Replace(value, parameters[0] ?? "", parameters[1] ?? "");
                    break;

                default:
                    break;
            }
            return value;
        }
    }
}
