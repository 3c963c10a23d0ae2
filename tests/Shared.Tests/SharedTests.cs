/*
 * Checks ConfigParser.Parse and the Manipulate string extension with xUnit facts and theories. A
 * private helper runs Parse for a single property against a fixed data set that holds a filled, an
 * empty and a null entry. The helper returns the resulting model value as text, and each test
 * asserts on that text together with the collected error list.
 */
using System.Collections.Generic;
using Xunit;

namespace Shared.Tests
{
    public class SharedTests
    {
        /// <summary>
        /// The same dictionary serves as the property settings and as the value of the pair keyed
        /// "field", so the result is read back from model["field"].
        /// </summary>
        private static string Parse(IDictionary<string, object> propertyInfo, IList<string> errorMessage)
        {
            IDictionary<string, object> data = new Dictionary<string, object> { { "Name", "John Smith" }, { "Empty", "" }, { "Null", null } };
            IDictionary<string, object> model = new Dictionary<string, object>();
            ConfigParser.Parse(propertyInfo, new KeyValuePair<string, object>("field", propertyInfo), data, ref errorMessage, ref model);
            return model["field"].ToString();
        }

        [Fact]
        public void ParseReadsColumnCaseInsensitivelyAndManipulates()
        {
            var errors = new List<string>();
            var method = new Dictionary<string, object> { { "type", "Substring" }, { "parameters", "0,4" } };

            Assert.Equal("John", Parse(new Dictionary<string, object> { { "column", "NAME" }, { "method", method } }, errors));
            Assert.Empty(errors);
        }

        /// <summary>
        /// None of these columns yields a usable value, so the trimmed default "n/a" is expected,
        /// and the format method is not applied to it: the result is not "[n/a]".
        /// </summary>
        [Theory]
        [InlineData("missing")]
        [InlineData("empty")]
        [InlineData("null")]
        public void ParseFallsBackToTrimmedDefault(string column)
        {
            var errors = new List<string>();
            var method = new Dictionary<string, object> { { "type", "format" }, { "parameters", "[{0}]" } };

            Assert.Equal("n/a", Parse(new Dictionary<string, object> { { "column", column }, { "method", method }, { "value", " n/a " } }, errors));
            Assert.Empty(errors);
        }

        [Fact]
        public void ParseReportsRequiredValueWithoutColumnValueOrDefault()
        {
            var errors = new List<string>();

            Assert.Equal("", Parse(new Dictionary<string, object> { { "column", "Missing" } }, errors));
            Assert.Equal("Field missing is a required value. Please provide value before submiting data.", Assert.Single(errors));
        }

        /// <summary>
        /// Expected results: a length past the end is cut back ("4,5" gives "ef"), and a
        /// non-numeric length or the unknown type "reverse" leaves the input unchanged. Splitting
        /// on every comma breaks "{1,2}" into three pieces, yet the whole pattern is expected to
        /// apply.
        /// </summary>
        [Theory]
        [InlineData("substring", "2", "cdef")]
        [InlineData("substring", "1,3", "bcd")]
        [InlineData("substring", "9", "")]
        [InlineData("substring", "4,5", "ef")]
        [InlineData("substring", "1,x", "abcdef")]
        [InlineData("format", "[{0}]", "[abcdef]")]
        [InlineData("format", "{0}, Inc.", "abcdef, Inc.")]
        [InlineData("format", "", "abcdef")]
        [InlineData("regex.replace", "[bd],-", "a-c-ef")]
        [InlineData("regex.replace", "[a-c]{1,2},-", "--def")]
        [InlineData("regex.replace", "[bd]", "acef")]
        [InlineData("reverse", "", "abcdef")]
        public void ManipulateAppliesType(string type, string parameters, string expected)
        {
            // An empty parameter string becomes an empty array, because Split would return one
            // empty element instead.
            Assert.Equal(expected, "abcdef".Manipulate(type, parameters == "" ? new string[] { } : parameters.Split(',')));
        }
    }
}
