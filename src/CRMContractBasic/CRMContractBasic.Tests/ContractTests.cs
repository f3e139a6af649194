/*
 * xUnit tests that deserialize OData-shaped JSON bodies with Newtonsoft.Json into the tenant,
 * email and send-response contract types. Each test checks that properties bind to the JSON member
 * names. Each test builds a verbatim string, deserializes it into one type, and asserts property
 * values. The bodies also carry annotation members such as @odata.context, which no assertion
 * reads.
 */
using System;
using Newtonsoft.Json;
using Xunit;

namespace CRMContractBasic.Tests
{
    public class ContractTests
    {
        [Fact]
        public void ReadsTheOrganisationsThatDiscoveryLists()
        {
            // Doubled quotes are the verbatim-string escape for one quote. The second entry has no
            // LastUpdated, so the entry under test binds with that member absent.
            const string body = @"{
                ""@odata.context"": ""https://disco.crm.dynamics.com/api/discovery/v9.0/$metadata#Instances"",
                ""value"": [
                    { ""Id"": ""a1b2c3d4-0000-0000-0000-000000000001"", ""UniqueName"": ""org1a2b3c"", ""UrlName"": ""contoso"",
                      ""FriendlyName"": ""Contoso"", ""State"": 0, ""Version"": ""9.2.24031.00183"",
                      ""Url"": ""https://contoso.crm.dynamics.com"", ""ApiUrl"": ""https://contoso.api.crm.dynamics.com"",
                      ""LastUpdated"": ""2024-03-01T10:00:00Z"" },
                    { ""Id"": ""a1b2c3d4-0000-0000-0000-000000000002"", ""UniqueName"": ""org4d5e6f"", ""UrlName"": ""fabrikam"",
                      ""FriendlyName"": ""Fabrikam"", ""State"": 1, ""Version"": ""9.2.24031.00183"",
                      ""Url"": ""https://fabrikam.crm.dynamics.com"", ""ApiUrl"": ""https://fabrikam.api.crm.dynamics.com"" }
                ]
            }";

            var tenants = JsonConvert.DeserializeObject<CRMTenants>(body);

            Assert.Equal(2, tenants.value.Count);
            // Index 1 is the Fabrikam entry, whose State of 1 differs from the first entry's 0, so
            // a wrong index fails the assertions.
            var org = tenants.value[1];
            Assert.Equal("a1b2c3d4-0000-0000-0000-000000000002", org.Id);
            Assert.Equal("org4d5e6f", org.UniqueName);
            Assert.Equal("fabrikam", org.UrlName);
            Assert.Equal("Fabrikam", org.FriendlyName);
            Assert.Equal(1, org.State);
            Assert.Equal("9.2.24031.00183", org.Version);
            Assert.Equal("https://fabrikam.crm.dynamics.com", org.Url);
            Assert.Equal("https://fabrikam.api.crm.dynamics.com", org.ApiUrl);
        }

        [Fact]
        public void ReadsAnEmailActivityRecord()
        {
            // In a verbatim string the backslash stays literal, so the JSON parser sees an escaped
            // quote and the etag text is W/"1234567".
            const string body = @"{
                ""@odata.context"": ""https://contoso.api.crm.dynamics.com/api/data/v9.2/$metadata#emails/$entity"",
                ""@odata.etag"": ""W/\""1234567\"""",
                ""subject"": ""Quarterly review"",
                ""sender"": ""sales@contoso.com"",
                ""torecipients"": ""buyer@fabrikam.com;"",
                ""_regardingobjectid_value"": ""0b7e3c2d-7777-8888-9999-aaaabbbbcccc"",
                ""statuscode"": 3,
                ""directioncode"": true,
                ""createdon"": ""2024-03-01T10:15:00Z"",
                ""senton"": null,
                ""safedescription"": ""<p>Hello</p>""
            }";

            var mail = JsonConvert.DeserializeObject<CRMMail>(body);

            Assert.Equal("Quarterly review", mail.subject);
            Assert.Equal("sales@contoso.com", mail.sender);
            Assert.Equal("buyer@fabrikam.com;", mail.torecipients);
            Assert.Equal("0b7e3c2d-7777-8888-9999-aaaabbbbcccc", mail._regardingobjectid_value);
            Assert.Equal(3, mail.statuscode);
            // The JSON true must bind to a boolean property.
            Assert.True(mail.directioncode);
            // The Z suffix makes the default settings parse a UTC DateTime. DateTime equality
            // compares ticks only, so the expected Kind does not affect the result.
            Assert.Equal(new DateTime(2024, 3, 1, 10, 15, 0, DateTimeKind.Utc), mail.createdon);
            // The JSON null passes only if senton can hold null.
            Assert.Null(mail.senton);
        }

        [Fact]
        public void ReadsTheSendEmailResponse()
        {
            const string body = @"{
                ""@odata.context"": ""https://contoso.api.crm.dynamics.com/api/data/v9.2/$metadata#Microsoft.Dynamics.CRM.SendEmailResponse"",
                ""Subject"": ""Quarterly review CRM:0001001""
            }";

            var response = JsonConvert.DeserializeObject<CRMSendEmailResponce>(body);

            // The whole Subject string must come through unchanged, including the text after the
            // original subject.
            Assert.Equal("Quarterly review CRM:0001001", response.Subject);
        }
    }
}
