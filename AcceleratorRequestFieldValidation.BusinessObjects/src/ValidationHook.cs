/*
 * Validates one request's single-value fields against rules kept in integration settings, and
 * returns messages keyed by field. ProcessHook loads the request, the requested-for user's culture
 * and the client's integration settings. It then finds a field map for the request type (falling
 * back to DEFAULT), a rule set chosen by the caller and a messages section, and throws if any of
 * them is missing. Each map entry names a field and a rule key, and the rule's pipe-separated text
 * picks an OCCURRENCE, VALIDCHAR, LESSTHAN or MORETHAN check. A failed check gets a message in the
 * user's culture from GetValidationMessage and is recorded through AddMessage, which keeps only
 * the first message for each field.
 */
using Melravik.FrontOffice.Sdk.Adapters.RequestValidation.V82;
using Melravik.FrontOffice.Sdk.Services.Dapi.Request.V5;
using System;
using System.Collections.Generic;
using System.Linq;
using Melravik.FrontOffice.Sdk.Services.Dapi.Settings;
using System.Globalization;

namespace AcceleratorRequestFieldValidation.BusinessObjects
{
    public class ValidationHook
    {
        /// <summary>
        /// ruleSet is the suffix of the rule-set section name, so ruleSet Submit reads section
        /// AcceleratorRequestFieldValidation_Submit. Each call builds a new DirectaApi client.
        /// </summary>
        public RequestValidationResult ProcessHook(int requestId, string ruleSet)
        {
            // Create Result object
            RequestValidationResult validationResult = new RequestValidationResult();
          

            // Fetch request details
            Melravik.FrontOffice.Sdk.Services.Dapi.DirectaApi dapi = Dapi.GetDapi();
            // The request supplies the field values, the type code that picks the map, and the
            // client whose settings are read. Its requested-for user gives the culture that sets
            // message language and date formatting.
            DirectaRequest request = dapi.GetRequestV5(requestId);

            // Get CultureCodes
            string requestUserCulture = dapi.GetUser(request.RequestedFor.Id).CultureCode;

            // =======================================================================================================
            // Read IntegrationSettings, map based on request type and fallback to DEFAULT if mapping does not exist
            // =======================================================================================================

            // Fetch all IntegrationSettings for the request's client
            IntegrationSettings integrationSettings = dapi.GetAllIntegrationSettings(request.Client == null ? (int?)null : request.Client.Id);

            // Look for main section Settings for AcceleratorRequestFieldValidation
            IntegrationSection validationConditionsSection = integrationSettings.FindSection("AcceleratorRequestFieldValidation");

            // Fetch mapping based on requesttypecode
            IntegrationSection requestTypeMap = integrationSettings.FindSection(string.Format("AcceleratorRequestFieldValidation_Maps_{0}", request.RequestType.Code));


            // If RequestType = isn't found, take mapping id DEFAULT
            if (requestTypeMap == null)
                requestTypeMap = integrationSettings.FindSection("AcceleratorRequestFieldValidation_Maps_DEFAULT");

            // All sections are looked up before any field is checked, so a configuration gap fails
            // the whole call with an ApplicationException instead of returning a partial result.
            IntegrationSection validationRuleSet = integrationSettings.FindSection(string.Format("AcceleratorRequestFieldValidation_{0}", ruleSet));
            IntegrationSection validationMessages = integrationSettings.FindSection("AcceleratorRequestFieldValidation_Messages");
            
            if (validationRuleSet == null)
                throw new ApplicationException(string.Format("Please configure integration section: AcceleratorRequestFieldValidation_{0}", ruleSet));

            if (validationMessages == null)
                throw new ApplicationException("Please configure integration section: AcceleratorRequestFieldValidation_Messages");

            // This check comes after the DEFAULT fallback, so it throws only when neither the
            // type-specific section nor the DEFAULT section exists.
            if (requestTypeMap == null)
                throw new ApplicationException(string.Format("Please configure integration section: AcceleratorRequestFieldValidation_Maps_{0} or AcceleratorRequestFieldValidation_Maps_DEFAULT", request.RequestType.Code));

            // =======================================================================================================
            // Validate Request based on mapping definitions
            // =======================================================================================================

            // loop through settings in validation configuration mapping
            foreach (IntegrationSetting mapping in requestTypeMap.Settings)
            {
                /*
                    Mapping naming convention
                    -------------------------
                    Name: RequestFieldCode_Description
                         => RequestFieldCode used to find hook request field to validate
                         => Description is optional and can be used to describe validation applied
                    Value: ValidationCondition|CompareFieldCode
                         => CompareFieldCode is only used by LESSTHAN / MORETHAN conditions
                */

                // find field in request based on request
                var field = request.Fields.OfType<SingleValueField>().FirstOrDefault(i => i.Code == mapping.Name.Split('_')[0]);

                // Only the text before the first underscore of the setting name is used as the
                // field code, so a field code that contains an underscore can never match. Fields
                // that are not SingleValueField are not searched and also end here.
                if (field == null)
                    throw new ApplicationException(string.Format("Can't find field {0} specified in mapping section {1}", mapping.Name, requestTypeMap.Name));

                // find validation condition
                var validationCondition = validationRuleSet.GetValue(mapping.Value.Split('|')[0]);

                // validationCondition is not null when validation rule exists
                if (validationCondition != null)
                {
                    // A rule key that is missing from the rule set skips the mapping silently, and
                    // a condition name that matches none of the four checks below adds nothing.
                    // The parts are positional: part 0 is the condition, and the meaning of the
                    // other parts depends on it.
                    var validationConditionDetail = validationCondition.Split('|');

                    // OCCURRENCE: Validate number of occurence of character in a string eg. '-' dash occurrence in a "Social Security Number" field
                    if (string.Equals(validationConditionDetail[0], "OCCURRENCE", StringComparison.OrdinalIgnoreCase))
                    {
                        // OCCURRENCE|c|max|messageKey: c must be exactly one character for
                        // char.Parse, and splitting on it gives one more part than there are
                        // occurrences. For example, 123-45-6789 split on '-' gives 3 parts, which
                        // is 2 occurrences; with max 1 the message is added with '-' as {0}, while
                        // a count equal to max passes.
                        if (field.Value.Split(char.Parse(validationConditionDetail[1])).Count() - 1 > int.Parse(validationConditionDetail[2]))
                        {
                            // add message
                            AddMessage(ref validationResult,
                                        field.Code,
                                        string.Format(GetValidationMessage(
                                                        validationMessages,
                                                        validationConditionDetail[3], 
                                                        requestUserCulture),
                                                    validationConditionDetail[1]));
                        }
                    }

                    // VALIDCHAR: Whiltelist certain characters on a field eg. only "0-9" and '-' can be input in a "Social Security Number" field
                    if (string.Equals(validationConditionDetail[0], "VALIDCHAR", StringComparison.OrdinalIgnoreCase))
                    {
                        // VALIDCHAR|allowed|messageKey: every character of the value must appear
                        // in the allowed string. The match is case-sensitive, and a hyphen in
                        // allowed is only a literal character, not a range.
                        char[] chars = field.Value.ToCharArray();
                        var invalidChars = new List<char>();

                        foreach (char chr in chars)
                        {
                            // whitlelist validation > submitted chars will be compared and match with whitelisted chars
                            if (!validationConditionDetail[1].Contains(chr))
                            {
                                // Each invalid character is collected once, in order of first
                                // appearance. For example, 12ab-a with allowed 0123456789- gives
                                // a,b, which is passed as {0}.
                                if (!invalidChars.Contains(chr))
                                    invalidChars.Add(chr);
                            }
                        }

                        // validation rule is violated
                        if (invalidChars.Count > 0)
                        {
                            // add message
                            AddMessage(ref validationResult,
                                            field.Code,
                                            string.Format(GetValidationMessage(
                                                            validationMessages,
                                                            validationConditionDetail[2],
                                                            requestUserCulture),
                                                        string.Join(",", invalidChars.ToArray())));
                        }
                    }

                    // LESSTHAN: Validate last update value should be less than created / last update eg. Invoice date, Effective date etc.
                    if (string.Equals(validationConditionDetail[0], "LESSTHAN", StringComparison.OrdinalIgnoreCase))
                    {
                        // field is a 'datetime' field
                        if (field.FieldType == FieldType.Date)
                        {
                            // LESSTHAN|messageKey, with a map value of Rule|CompareFieldCode,
                            // fails when the field is later than the compare field. An empty value
                            // is skipped. The compare field must exist among the single-value
                            // fields, because its Value is read from the FirstOrDefault result.
                            if (field.Value.Length > 0)
                            {
                                DateTime baseDate;
                                var isBaseDate = DateTime.TryParse(request.Fields.OfType<SingleValueField>().FirstOrDefault(i => i.Code == mapping.Value.Split('|')[1]).Value, out baseDate);
                                DateTime inputDate;

                                // Both dates are parsed with the current thread culture, but the
                                // message shows the base date as a short date in the requester's
                                // culture.
                                var isInputDate = DateTime.TryParse(field.Value, out inputDate);

                                if (isBaseDate)
                                {
                                    // No message is added when either date fails to parse; an
                                    // input one day after the base fails, and an equal date
                                    // passes.
                                    if (isInputDate && inputDate > baseDate)
                                    {
                                        // add message
                                        AddMessage(ref validationResult,
                                            field.Code,
                                            string.Format(GetValidationMessage(
                                                            validationMessages,
                                                            validationConditionDetail[1],
                                                            requestUserCulture),
                                                        baseDate.ToString("d", new CultureInfo(requestUserCulture))));
                                    }
                                }
                            }
                        }
                        else if (field.FieldType == FieldType.Number)
                        {
                            // Number fields are compared as int. An empty, decimal or out-of-range
                            // value fails TryParse, and the check is then skipped, but the compare
                            // field must still exist.
                            int baseInt;
                            var isBaseInt = int.TryParse(request.Fields.OfType<SingleValueField>().FirstOrDefault(i => i.Code == mapping.Value.Split('|')[1]).Value, out baseInt);
                            int inputInt;
                            var isInputInt = int.TryParse(field.Value, out inputInt);

                            if (isInputInt)
                            {
                                // For example, input 12 against base 10 adds the message with 10
                                // as {0}, while 10 against 10 passes.
                                if (isBaseInt && inputInt > baseInt)
                                {
                                    // add message
                                    AddMessage(ref validationResult,
                                        field.Code,
                                        string.Format(GetValidationMessage(
                                                        validationMessages,
                                                        validationConditionDetail[1],
                                                        requestUserCulture),
                                                    baseInt.ToString()));
                                }
                            }
                        }
                    }

                    // MORETHAN: Validate last update value should be more than created / last update eg. Create date
                    if (string.Equals(validationConditionDetail[0], "MORETHAN", StringComparison.OrdinalIgnoreCase))
                    {
                        // field is a 'datetime' field
                        if (field.FieldType == FieldType.Date)
                        {
                          
                            // MORETHAN is LESSTHAN with the comparison reversed: the field fails
                            // when it is earlier or smaller than the compare field, with the same
                            // skips for empty or unparsable values.
                            if (field.Value.Length > 0)
                            {
                                DateTime baseDate;
                                var isBaseDate = DateTime.TryParse(request.Fields.OfType<SingleValueField>().FirstOrDefault(i => i.Code == mapping.Value.Split('|')[1]).Value, out baseDate);
                                DateTime inputDate;

                                var isInputDate = DateTime.TryParse(field.Value, out inputDate);

                                if (isBaseDate)
                                {
                                    // An input one day before the base date fails, and an equal
                                    // date passes.
                                    if (isInputDate && inputDate < baseDate)
                                    {
                                        // add message
                                        AddMessage(ref validationResult,
                                            field.Code,
                                            string.Format(GetValidationMessage(
                                                            validationMessages,
                                                            validationConditionDetail[1],
                                                            requestUserCulture),
                                                        baseDate.ToString("d", new CultureInfo(requestUserCulture))));
                                    }
                                }
                            }
                        }
                        else if (field.FieldType == FieldType.Number)
                        {
                            int baseInt;
                            var isBaseInt = int.TryParse(request.Fields.OfType<SingleValueField>().FirstOrDefault(i => i.Code == mapping.Value.Split('|')[1]).Value, out baseInt);
                            int inputInt;
                            var isInputInt = int.TryParse(field.Value, out inputInt);

                            if (isInputInt)
                            {
                                // For example, input 8 against base 10 adds the message with 10 as
                                // {0}.
                                if (isBaseInt && inputInt < baseInt)
                                {
                                    // add message
                                    AddMessage(ref validationResult,
                                        field.Code,
                                        string.Format(GetValidationMessage(
                                                        validationMessages,
                                                        validationConditionDetail[1],
                                                        requestUserCulture),
                                                    baseInt.ToString()));
                                }
                            }
                        }
                    }
                }
            }

            // If AddMessage was never called, the result carries no field messages, which means no
            // mapped rule was broken.
            return validationResult;
        }

        /// <summary>
        /// Messages are looked up per culture: key TOOMANY with culture en-US reads setting
        /// TOOMANY_en-US from the messages section.
        /// </summary>
        public string GetValidationMessage(IntegrationSection  validationMessages, string message,string cultureCode)
        {
            var validationMessageSetting = validationMessages.FindSetting(string.Format("{0}_{1}",message, cultureCode));
            // There is no fallback to another culture, so each message key used by a rule needs an
            // entry for every culture a requester can have.
            if (validationMessageSetting == null)
                throw new ApplicationException(string.Format("Validation message not defined for message {0}, culture {1}", message, cultureCode));
            
            // Callers use the returned text as a format string with a single argument, {0}.
            return validationMessageSetting.Value;
        }

        /// <summary>
        /// Keeps at most one message per field code. A later failure for the same field, from
        /// another mapping, is dropped, so the order of the map decides which message is shown.
        /// </summary>
        public void AddMessage(ref RequestValidationResult result, string fieldCode, string message)
        {
            if (!result.HeaderFieldMessages.Any(i => i.FieldCode == fieldCode))
            {
                result.AddHeaderFieldMessage(fieldCode, message);
            }
        }

    }
}
