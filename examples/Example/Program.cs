/*
 * Maps an in-memory record onto named output fields through ConfigParser.Parse and prints each
 * field as it is filled. One error list and one model are passed by ref to every call, so both
 * build up across the loop before the final Response sums them up.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Shared;

namespace Example
{
    public class Program
    {
        public static void Main()
        {
            // Each field names a source column, an optional method with comma-separated parameters
            // and an optional default value; Email has no data entry and no default.
            var configuration = new Dictionary<string, object>
            {
                { "FirstName", new Dictionary<string, object> { { "column", "NAME" }, { "method", new Dictionary<string, object> { { "type", "substring" }, { "parameters", "0,4" } } } } },
                { "Code", new Dictionary<string, object> { { "column", "id" }, { "method", new Dictionary<string, object> { { "type", "format" }, { "parameters", "ID-{0}" } } } } },
                { "Country", new Dictionary<string, object> { { "column", "country" }, { "value", " US " } } },
                { "Email", new Dictionary<string, object> { { "column", "email" } } }
            };
            IDictionary<string, object> data = new Dictionary<string, object> { { "Name", "John Smith" }, { "Id", 42 } };
            IList<string> errorMessage = new List<string>();
            IDictionary<string, object> model = new Dictionary<string, object>();

            foreach (var property in configuration)
            {
                ConfigParser.Parse(property.Value as IDictionary<string, object>, property, data, ref errorMessage, ref model);
                Console.WriteLine($"{property.Key}: {model[property.Key]}");
            }

            // Success holds only when no Parse call added an error.
            var response = new Response { Success = !errorMessage.Any(), ErrorMessage = string.Join(" ", errorMessage) };
            Console.WriteLine($"Success: {response.Success}, ErrorMessage: {response.ErrorMessage}");
        }
    }
}
