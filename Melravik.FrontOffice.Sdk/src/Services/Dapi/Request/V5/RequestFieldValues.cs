/*
 * Keeps a single flat list of field values for an update request and converts it to and from
 * UpdateRequest XML. Entries are of three kinds: header values keyed by field code, item values
 * keyed by line number and field code, and supplier values keyed by supplier code and field code.
 * The typed properties filter that one list by subtype, so they always reflect its current
 * contents. The Add methods upsert: when an entry with matching keys already exists, its Value is
 * overwritten and no second entry is added.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace Melravik.FrontOffice.Sdk.Services.Dapi.Request.V5
{
    [Serializable]
    public class RequestFieldValues : List<FieldValue>
    {
        /// <summary>
        /// Input flagged by IsTrimmedNullOrEmpty returns an empty list without parsing.
        /// XDocument.Parse throws on malformed XML, and a root element other than UpdateRequest
        /// gives an empty list.
        /// </summary>
        public static RequestFieldValues FromXml(string xml)
        {
            if (xml.IsTrimmedNullOrEmpty())
            {
                return new RequestFieldValues();
            }

            RequestFieldValues fieldValues = new RequestFieldValues();

            XDocument xmlDocument = XDocument.Parse(xml);
            XElement updateRequestElement = xmlDocument.Element("UpdateRequest");

            if (updateRequestElement != null)
            {
                // AddRange bypasses the upsert, so repeated codes in the XML stay as separate
                // entries. For example, <Header><Field code="A">x</Field></Header> gives one
                // header value with code "A" and value "x".
                fieldValues.AddRange(updateRequestElement.Elements("Header").SelectMany(header => header.Elements("Field"), (header, field) => (FieldValue)new HeaderFieldValue(field.Attribute("code").Value, (string)field)));

                // The (int) cast throws when lineNumber is missing or not an integer, and a Field
                // without a code attribute throws a NullReferenceException; a missing supplier
                // code is read as null.
                fieldValues.AddRange(updateRequestElement.Elements("Item").SelectMany(item => item.Elements("Field"), (item, field) => (FieldValue)new ItemFieldValue((int)item.Attribute("lineNumber"), field.Attribute("code").Value, (string)field)));

                fieldValues.AddRange(updateRequestElement.Elements("Supplier").SelectMany(supplier => supplier.Elements("Field"), (supplier, field) => (FieldValue)new SupplierFieldValue((string)supplier.Attribute("code"), field.Attribute("code").Value, (string)field)));
            }

            return fieldValues;
        }

        /// <summary>
        /// These are lazy OfType filters that are re-run on each enumeration, so changing the list
        /// while enumerating one of them throws.
        /// </summary>
        public IEnumerable<HeaderFieldValue> HeaderFieldValues
        {
            get { return this.OfType<HeaderFieldValue>(); }
        }

        public IEnumerable<ItemFieldValue> ItemFieldValues
        {
            get { return this.OfType<ItemFieldValue>(); }
        }

        public IEnumerable<SupplierFieldValue> SupplierFieldValues
        {
            get { return this.OfType<SupplierFieldValue>(); }
        }

        public RequestFieldValues AddHeaderFieldValue(string fieldCode, string fieldValue)
        {
            return AddHeaderFieldValue(new HeaderFieldValue(fieldCode, fieldValue));
        }

        /// <summary>
        /// The match on field code ignores case. For example, adding ("amount", "5") when
        /// ("Amount", "3") exists sets that entry's Value to "5", keeps the spelling "Amount", and
        /// leaves the passed object out of the list.
        /// </summary>
        public RequestFieldValues AddHeaderFieldValue(HeaderFieldValue headerFieldValue)
        {
            HeaderFieldValue existingFieldValue = FindHeaderFieldValue(headerFieldValue.FieldCode);

            if (existingFieldValue == null)
            {
                Add(headerFieldValue);
            }
            else
            {
                existingFieldValue.Value = headerFieldValue.Value;
            }

            return this;
        }

        public HeaderFieldValue FindHeaderFieldValue(string fieldCode)
        {
            // Stored entries need a non-null FieldCode, because Equals is called on it.
            return HeaderFieldValues.FirstOrDefault(f => f.FieldCode.Equals(fieldCode, StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>
        /// Removes only the first match, and does nothing when there is no match.
        /// </summary>
        public RequestFieldValues RemoveHeaderFieldValue(string fieldCode)
        {
            HeaderFieldValue fieldValue = FindHeaderFieldValue(fieldCode);

            if (fieldValue != null)
            {
                Remove(fieldValue);
            }

            return this;
        }

        public RequestFieldValues AddItemFieldValue(int lineNumber, string fieldCode, string fieldValue)
        {
            return AddItemFieldValue(new ItemFieldValue(lineNumber, fieldCode, fieldValue));
        }

        /// <summary>
        /// The same field code on different line numbers gives separate entries.
        /// </summary>
        public RequestFieldValues AddItemFieldValue(ItemFieldValue itemFieldValue)
        {
            ItemFieldValue existingFieldValue = FindItemFieldValue(itemFieldValue.LineNumber, itemFieldValue.FieldCode);

            if (existingFieldValue == null)
            {
                Add(itemFieldValue);
            }
            else
            {
                existingFieldValue.Value = itemFieldValue.Value;
            }

            return this;
        }

        public ItemFieldValue FindItemFieldValue(int lineNumber, string fieldCode)
        {
            return ItemFieldValues.FirstOrDefault(f => f.LineNumber == lineNumber && f.FieldCode.Equals(fieldCode, StringComparison.OrdinalIgnoreCase));
        }

        public RequestFieldValues RemoveItemFieldValue(int lineNumber, string fieldCode)
        {
            ItemFieldValue fieldValue = FindItemFieldValue(lineNumber, fieldCode);

            if (fieldValue != null)
            {
                Remove(fieldValue);
            }

            return this;
        }

        public RequestFieldValues AddSupplierFieldValue(string supplierCode, string fieldCode, string fieldValue)
        {
            return AddSupplierFieldValue(new SupplierFieldValue(supplierCode, fieldCode, fieldValue));
        }

        /// <summary>
        /// The supplier code and the field code are both compared ignoring case.
        /// </summary>
        public RequestFieldValues AddSupplierFieldValue(SupplierFieldValue supplierFieldValue)
        {
            SupplierFieldValue existingFieldValue = FindSupplierFieldValue(supplierFieldValue.SupplierCode, supplierFieldValue.FieldCode);

            if (existingFieldValue == null)
            {
                Add(supplierFieldValue);
            }
            else
            {
                existingFieldValue.Value = supplierFieldValue.Value;
            }

            return this;
        }

        public SupplierFieldValue FindSupplierFieldValue(string supplierCode, string fieldCode)
        {
            return SupplierFieldValues.FirstOrDefault(f => f.SupplierCode.Equals(supplierCode, StringComparison.OrdinalIgnoreCase) && f.FieldCode.Equals(fieldCode, StringComparison.OrdinalIgnoreCase));
        }

        public RequestFieldValues RemoveSupplierFieldValue(string supplierCode, string fieldCode)
        {
            SupplierFieldValue fieldValue = FindSupplierFieldValue(supplierCode, fieldCode);

            if (fieldValue != null)
            {
                Remove(fieldValue);
            }

            return this;
        }

        /// <summary>
        /// Output order is Header, then Supplier elements, then Item elements, whatever order the
        /// values were added in. Within each kind, groups follow first appearance. Supplier codes
        /// are grouped ignoring case, so "S1" and "s1" merge under whichever spelling came first.
        /// Formatting is disabled, so the string has no indentation.
        /// </summary>
        public string ToXml()
        {
            XDocument xmlDocument = new XDocument(
                new XElement("UpdateRequest",
                    CreateHeaderValuesElement(),
                    SupplierFieldValues.GroupBy(s => s.SupplierCode, StringComparer.OrdinalIgnoreCase).Select(supplier => new XElement("Supplier", new XAttribute("code", supplier.Key), supplier.Select(supplierValue => new XElement("Field", new XAttribute("code", supplierValue.FieldCode), supplierValue.Value)))),
                    ItemFieldValues.GroupBy(s => s.LineNumber).Select(item => new XElement("Item", new XAttribute("lineNumber", item.Key), item.Select(itemValue => new XElement("Field", new XAttribute("code", itemValue.FieldCode), itemValue.Value))))));

            return xmlDocument.ToString(SaveOptions.DisableFormatting);
        }

        /// <summary>
        /// Returning null writes no Header element at all, because XElement skips null content; an
        /// empty Header element is never produced.
        /// </summary>
        private XElement CreateHeaderValuesElement()
        {
            var headerValues = HeaderFieldValues;

            if (headerValues.Count() == 0)
            {
                return null;
            }

            return new XElement("Header", HeaderFieldValues.Select(headerValue => new XElement("Field", new XAttribute("code", headerValue.FieldCode), headerValue.Value)));
        }
    }

    /// <summary>
    /// Plain values are what FieldContainer.UpdateFieldValues receives, for example from
    /// SingleValueField.UpdateValue; Supplier converts them into supplier values.
    /// </summary>
    [Serializable]
    public class FieldValue
    {
        public FieldValue() { }

        public FieldValue(string code, string value)
        {
            FieldCode = code;
            Value = value;
        }

        public string FieldCode { get; set; }

        public string Value { get; set; }
    }

    /// <summary>
    /// The line number and the field code together form this value's key in RequestFieldValues.
    /// </summary>
    [Serializable]
    public class ItemFieldValue : FieldValue
    {
        public ItemFieldValue(int lineNumber, string code, string value)
            : base(code, value)
        {
            LineNumber = lineNumber;
        }

        public int LineNumber { get; set; }
    }

    /// <summary>
    /// The supplier code and the field code together form this value's key.
    /// </summary>
    [Serializable]
    public class SupplierFieldValue : FieldValue
    {
        public SupplierFieldValue(string supplierCode, string code, string value)
            : base(code, value)
        {
            SupplierCode = supplierCode;
        }

        public string SupplierCode { get; set; }
    }
}
