/*
 * Resolves one model property from a data row using that property's config dictionary. A "column"
 * entry names the data key, matched case-insensitively. An optional "method" entry supplies a
 * manipulation type and comma-separated parameters, which Helper's Manipulate applies to a
 * non-empty cell value. If no value results, a configured "value" default is used; otherwise a
 * required-field message is appended to errorMessage. The model entry is written either way, so a
 * missing value still stores an empty string.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Shared
{
    public class ConfigParser
    {
        public static void Parse(IDictionary<string, object> propertyInfo, KeyValuePair<string, object> property, IDictionary<string, object> data, ref IList<string> errorMessage, ref IDictionary<string, object> model)
        {
            string column = "";
            string manipulationType = "";
            string[] manipulationParameters = new string[] { };
            string value = "";
           
            if (propertyInfo.ContainsKey("column") && !string.IsNullOrEmpty(propertyInfo["column"].ToString()))
            {
                column = propertyInfo["column"].ToString().ToLower();

                if (propertyInfo.ContainsKey("method"))
                {
                    var manipulationInfo = propertyInfo["method"] as IDictionary<string, object>;
                    if (manipulationInfo.ContainsKey("type"))
                    {
                        manipulationType = manipulationInfo["type"].ToString();
                    }

                    if (manipulationInfo.ContainsKey("parameters"))
                    {
                        var parameters = manipulationInfo["parameters"];
                        if (!string.IsNullOrEmpty(parameters.ToString()))
                        {
                            // Splitting keeps empty pieces and spaces; Helper rejoins the pieces
                            // with commas where a pattern or format string itself contains commas.
                            manipulationParameters = parameters.ToString().Split(new string[] { ","}, StringSplitOptions.None);
                        }
                    }
                }
                // A missed lookup yields the default pair, whose key is null, and the check below
                // treats that as no cell.
                var cell = data.FirstOrDefault(x => x.Key.ToLower() == column);
                if(!string.IsNullOrEmpty(cell.Key))
                {
                    value = cell.Value?.ToString() ?? "";
                }

                if(!string.IsNullOrEmpty(manipulationType) && !string.IsNullOrEmpty(value))
                {
                    value = value.Manipulate(manipulationType, manipulationParameters);
                }
            }

            if (propertyInfo.ContainsKey("value") && string.IsNullOrEmpty(value))
            {
                value = propertyInfo["value"].ToString().Trim();
            }
            else if (string.IsNullOrEmpty(value) && !propertyInfo.ContainsKey("value"))
            {
                errorMessage.Add($"Field {column} is a required value. Please provide value before submiting data.");
            }
            model[property.Key] = value;
        }
    }
}
