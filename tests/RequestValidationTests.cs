using System;
using System.Linq;
using System.Xml.Linq;
using Melravik.FrontOffice.Sdk.Adapters.RequestValidation.V82;
using Xunit;

namespace Melravik.Tests
{
    [Collection("FrontOffice")]
    public class RequestValidationTests
    {
        private static string Validate(int requestId, string ruleSet)
        {
            IWebServiceRequestValidationHook hook = new AcceleratorRequestFieldValidation.AcceleratorRequestFieldValidation();
            return hook.RequestValidation(requestId, "en-GB", "Open", "Requester", ruleSet, "J1", null);
        }

        /// <summary>
        /// Rule set STANDARD of the sample data. 2001 (map of its type FIELDCHECK, user de-DE) breaks
        /// OCCURRENCE, VALIDCHAR, LESSTHAN and MORETHAN on dates and numbers, one per field, and keeps
        /// PHONE's rule; 2002 keeps every rule at its limits; 2003 (type without a map: DEFAULT, user
        /// en-US) breaks two rules and keeps one.
        /// </summary>
        [Theory]
        [InlineData(2001, "SSN: Das Zeichen - kommt zu oft vor|EMPNO: Ungültige Zeichen: E,-,x|START: Spätestens am 01.09.2026|END: Frühestens am 15.09.2026|SEATS: Höchstens 10|MAXSEATS: Mindestens 12")]
        [InlineData(2002, "")]
        [InlineData(2003, "USERNAME: Invalid characters: !|VALIDTO: No earlier than 3/1/2026")]
        public void AnswersOneMessagePerFailingFieldInTheUsersCulture(int requestId, string expected)
        {
            XNamespace n = "http://www.melravik.com/Schemas";
            var headers = XDocument.Parse(Validate(requestId, "STANDARD")).Root.Element(n + "FieldMessages").Elements(n + "Header").ToList();

            Assert.All(headers, h => Assert.Equal("Validation", (string)h.Attribute("Type")));
            Assert.Equal(expected, string.Join("|", headers.Select(h => (string)h.Attribute("FieldCode") + ": " + h.Value)));
        }

        [Theory]
        [InlineData(2001, "STRICT", "Please configure integration section: AcceleratorRequestFieldValidation_STRICT")]
        [InlineData(2004, "STANDARD", "Validation message not defined for message BadChars, culture en-GB")]
        public void MissingConfigurationFaultsNamingIt(int requestId, string ruleSet, string message)
        {
            var fault = Assert.Throws<ApplicationException>(() => Validate(requestId, ruleSet));

            Assert.Equal(message, fault.Message);
        }
    }
}
