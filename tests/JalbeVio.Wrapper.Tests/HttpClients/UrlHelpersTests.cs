/*
 * Checks ToQueryString on a small class that mixes a renamed property, a list and a null property.
 */
using System.Collections.Generic;
using JalbeVio.Wrapper.HttpClients.Utils;
using Newtonsoft.Json;
using Xunit;

namespace JalbeVio.Wrapper.Tests.HttpClients
{
    public class UrlHelpersTests
    {
        private class Query
        {
            [JsonProperty("externalId")]
            public string ExternalId { get; set; }
            public List<int> Ids { get; set; }
            public string Missing { get; set; }
        }

        [Fact]
        public void QueryStringUsesJsonNamesJoinsListsEscapesAndSkipsNulls()
        {
            var query = new Query { ExternalId = "a b&c", Ids = new List<int> { 1, 2, 3 } }.ToQueryString();

            // The JsonProperty name wins, the list is joined as 1,2,3 and then escaped, the space
            // and ampersand are escaped, and the null Missing is left out.
            Assert.Equal("externalId=a%20b%26c&Ids=1%2C2%2C3", query);
        }
    }
}
