/*
 * Builds V5 request objects from LINQ to XML elements, with one extension method per node kind.
 * CreateRequestItems and CreateSuppliers project repeated children and call down into the user
 * field, asset, purchase type, UNSPSC and currency builders, which in turn reach the address, user
 * and attribute builders, so one call turns a subtree into an object graph. List builders return
 * an empty collection for a null element; single-object builders return null. Casts to int,
 * decimal or bool throw when BXmlElement yields null or text that does not parse, while a string
 * cast of null gives null.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Melravik.FrontOffice.Sdk.Services.Dapi.Request.V5;

internal static class RequestXmlDeserializeHelper
{
    public static UNSPSC CreateUNSPSC(this System.Xml.Linq.XElement element)
    {
        if (element == null)
        {
            return null;
        }

        // unSegment is read by a plain int cast and then narrowed to byte, so in an unchecked
        // context 300 becomes 44; the other three levels pass a null fallback and a converter that
        // reads int? and narrows it to byte?.
        return new UNSPSC
            {
                UnSegment = (byte)(int)element.BXmlElement("unSegment"),
                UnFamily = element.BXmlElementValue("unFamily", default(byte?), n => (byte?)(int?)n),
                UnClass = element.BXmlElementValue("unClass", default(byte?), n => (byte?)(int?)n),
                UnCommodity = element.BXmlElementValue("unCommodity", default(byte?), n => (byte?)(int?)n)
            };
    }

    public static PurchaseType CreatePurchaseType(this System.Xml.Linq.XElement element)
    {
        if (element == null)
        {
            return null;
        }

        // Code is a string cast and so stays null when BXmlElement yields null, while Name is
        // given string.Empty as its fallback argument.
        return new PurchaseType
                   {
                       Code = (string)element.BXmlElement("Code"),
                       Name = element.BXmlElementValue("Name", string.Empty)
                   };
    }

    public static CurrencyValue CreateCurrencyValue(this System.Xml.Linq.XElement element)
    {
        if (element == null)
        {
            return null;
        }

        // The decimal cast parses culture-invariantly, so "12.50" reads as 12.50 but "12,50"
        // throws FormatException.
        return new CurrencyValue
                   {
                       CurrencyCode = (string)element.BXmlElement("CurrencyCode"), 
                       Value = (decimal)element.BXmlElement("Value")
                   };
    }

    public static List<RequestItem> CreateRequestItems(this System.Xml.Linq.XElement element)
    {
        // A null items block gives an empty list, so a request without items still deserializes.
        if (element == null)
        {
            return new List<RequestItem>();
        }

        // ToList runs the projection at once, so a failed cast on any RequestItem throws here
        // rather than when the list is read later. Nested PurchaseType, UNSPSC and price objects
        // are null when their builders get null, while Assets and Fields come back as empty
        // collections.
        return element
            .BXmlElements("RequestItem")
            .Select(requestItemElm => new RequestItem
                    {
                        RequestItemID = (int)requestItemElm.BXmlElement("RequestItemID"),
                        UniqueItemID = (int)requestItemElm.BXmlElement("UniqueItemID"),
                        RequiredByDate = requestItemElm.BXmlElementValue("RequiredByDate", default(DateTime?)),
                        ManufacturerName = requestItemElm.BXmlElementValue("ManufacturerName", string.Empty),
                        SupplierCode = (string)requestItemElm.BXmlElement("SupplierCode"),
                        PartNumber = (string)requestItemElm.BXmlElement("PartNumber"),
                        SupplierPartNumber = requestItemElm.BXmlElementValue("SupplierPartNumber", string.Empty),
                        PartDescription = (string)requestItemElm.BXmlElement("PartDescription"),
                        ManufacturerPartNumber = requestItemElm.BXmlElementValue("UPCNumber", string.Empty),
                        PurchaseType = CreatePurchaseType(requestItemElm.BXmlElement("PurchaseType")),
                        CategoryCode = requestItemElm.BXmlElementValue("CategoryCode", string.Empty),
                        UNSPSC = CreateUNSPSC(requestItemElm.BXmlElement("UNSPSC")),
                        Quantity = (int)requestItemElm.BXmlElement("Quantity"),
                        ItemPrice = CreateCurrencyValue(requestItemElm.BXmlElement("ItemPrice")),
                        IsOffCatalogue = (bool)requestItemElm.BXmlElement("IsOffCatalogue"),
                        OriginalSupplier = (string)requestItemElm.BXmlElement("OriginalSupplier"),
                        OriginalPartNumber = (string)requestItemElm.BXmlElement("OriginalPartNumber"),
                        OriginalPrice = CreateCurrencyValue(requestItemElm.BXmlElement("OriginalPrice")),
                        Assets = CreateAssets(requestItemElm.BXmlElement("Assets")),
                        Fields = CreateUserFields(requestItemElm.BXmlElement("UserFields"))
                    })
            .ToList();
    }

    /// <summary>
    /// Suppliers keep document order, each with its own fields.
    /// </summary>
    public static List<Supplier> CreateSuppliers(this System.Xml.Linq.XElement element)
    {
        // Null gives an empty list rather than null.
        if (element == null)
        {
            return new List<Supplier>();
        }

        // Only SupplierCode uses a cast and can be null; SupplierName and PONumber pass
        // string.Empty as their fallback.
        return element
            .BXmlElements("Supplier")
            .Select(supplierElm => new Supplier
                    {
                        Code = (string)supplierElm.BXmlElement("SupplierCode"),
                        Name = supplierElm.BXmlElementValue("SupplierName", string.Empty),
                        PONumber = supplierElm.BXmlElementValue("PONumber", string.Empty),
                        Fields = CreateUserFields(supplierElm.BXmlElement("UserFields"))
                    })
            .ToList();
    }

    public static FieldList CreateUserFields(this System.Xml.Linq.XElement element)
    {
        if (element == null)
        {
            return new FieldList();
        }

        // Each UserField child goes to CreateUserField, which returns null for an element with
        // none of the known kind children, so the FieldList can receive null entries.
        return new FieldList(element.BXmlElements("UserField").Select(field => CreateUserField(field)));
    }

    public static Field CreateUserField(this System.Xml.Linq.XElement element)
    {
        if (element == null)
        {
            return null;
        }

        // The kind is chosen by which child exists. The four checks run in this order and each
        // callback that runs replaces userField, so an element with both Address and
        // SingleValueType children ends up as a SingleValueField.
        Field userField = null;
        element.BXmlElementIfExists(
            "Assets", 
            elm => userField = new AssetField { Assets = CreateAssets(elm) });

        element.BXmlElementIfExists(
            "Address", 
            elm => userField = new AddressField { Address = CreateAddress(elm) });

        element.BXmlElementIfExists(
            "User", 
            elm => userField = new UserField { User = CreateUser(elm) });

        // This Enum.Parse overload is case-sensitive and throws ArgumentException for an unknown
        // name, or ArgumentNullException when the Type cast yields null.
        element.BXmlElementIfExists(
            "SingleValueType", 
            elm =>
            userField = new SingleValueField
                            {
                                FieldType =
                                    (FieldType)
                                    Enum.Parse(typeof(FieldType), (string)elm.BXmlElement("Type")),
                                              Value = (string)elm.BXmlElement("Value")
                                          });
        
        // Code, name and parent code are set only once a kind has been chosen; with no kind the
        // method returns null and these children are never read.
        if (userField != null)
        {
            userField.Code = (string)element.BXmlElement("FieldCode");
            userField.Name = (string)element.BXmlElement("FieldName");
            userField.ParentFieldCode = element.BXmlElementValue("ParentFieldCode", string.Empty);
        }

        return userField;
    }

    public static List<Asset> CreateAssets(this System.Xml.Linq.XElement element)
    {
        if (element == null)
        {
            return new List<Asset>();
        }

        // RequestAssetID is an int cast and must parse, AssetIdentifier may be null, and the
        // descriptive fields fall back to empty strings; Attributes gives an empty list when
        // CreateAssetsAttributes receives null.
        return element.BXmlElements("Asset").Select(
            assetElm => new Asset
                            {
                                RequestAssetID = (int)assetElm.BXmlElement("RequestAssetID"),
                                AssetIdentifier = (string)assetElm.BXmlElement("AssetIdentifier"),
                                Tag = assetElm.BXmlElementValue("Tag", string.Empty),
                                Type = assetElm.BXmlElementValue("Type", string.Empty),
                                Name = assetElm.BXmlElementValue("Name", string.Empty),
                                Owner = assetElm.BXmlElementValue("Owner", string.Empty),
                                SerialNumber = assetElm.BXmlElementValue("SerialNumber", string.Empty),
                                ModelNumber = assetElm.BXmlElementValue("ModelNumber", string.Empty),
                                Url = assetElm.BXmlElementValue("Url", string.Empty),
                                Attributes =
                                    CreateAssetsAttributes(assetElm.BXmlElement("Attributes"))
                            }).ToList();
    }

    public static List<AssetAttribute> CreateAssetsAttributes(this System.Xml.Linq.XElement element)
    {
        if (element == null)
        {
            return new List<AssetAttribute>();
        }

        // RequestAssetAttributeID is the only cast that can throw here; Name and Value fall back
        // to empty strings.
        return element.BXmlElements("Attribute").Select(
            attributeElm => new AssetAttribute
                                {
                                    RequestAssetAttributeID = (int)attributeElm.BXmlElement("RequestAssetAttributeID"),
                                    Name = attributeElm.BXmlElementValue("Name", string.Empty),
                                    Value = attributeElm.BXmlElementValue("Value", string.Empty)
                                }).ToList();
    }

    public static Address CreateAddress(this System.Xml.Linq.XElement element)
    {
        if (element == null)
        {
            return null;
        }

        // An element with no child elements, such as <Address/> or one holding only text, is
        // treated like a missing address and gives null instead of an Address of empty strings.
        if (!element.HasElements)
        {
            return null;
        }
            
        // Each part passes string.Empty as its fallback, so a partial address keeps empty strings
        // where children are absent.
        return new Address
                   {
                       AddressCode =
                           element.BXmlElementValue("AddressCode", string.Empty),
                       AddressName =
                           element.BXmlElementValue("AddressName", string.Empty),
                       AddressLine1 =
                           element.BXmlElementValue("AddressLine1", string.Empty),
                       AddressLine2 =
                           element.BXmlElementValue("AddressLine2", string.Empty),
                       AddressLine3 =
                           element.BXmlElementValue("AddressLine3", string.Empty),
                       AddressLine4 =
                           element.BXmlElementValue("AddressLine4", string.Empty),
                       AddressLine5 =
                           element.BXmlElementValue("AddressLine5", string.Empty),
                       AddressPostCode =
                           element.BXmlElementValue("AddressPostCode", string.Empty),
                       CountryCode =
                           element.BXmlElementValue("CountryCode", string.Empty)
                   };
    }

    public static User CreateUser(this System.Xml.Linq.XElement element)
    {
        // Uses the same empty-element rule as CreateAddress; all three values are string casts, so
        // a User can have a null Id, Name or EmailAddress.
        if (element == null || !element.HasElements)
        {
            return null;
        }

        return new User
           {
               Id = (string)element.BXmlElement("ID"),
               Name = (string)element.BXmlElement("Name"),
               EmailAddress = (string)element.BXmlElement("EmailAddress")
           };
    }

    public static RequestType CreateRequestType(this System.Xml.Linq.XElement element)
    {
        if (element == null || !element.HasElements)
        {
            return null;
        }

        return new RequestType
                   {
                       Code = (string)element.BXmlElement("Code"),
                       Name = (string)element.BXmlElement("Name")
                   };
    }

    public static Client CreateClient(this System.Xml.Linq.XElement element)
    {
        if (element == null || !element.HasElements)
        {
            return null;
        }

        // ClientId is an int cast, so a Client element that has children but a null or non-integer
        // ClientId throws instead of returning null.
        return new Client
                   {
                       Id = (int)element.BXmlElement("ClientId"),
                       Code = (string)element.BXmlElement("ClientCode"),
                       Name = (string)element.BXmlElement("ClientName")
                   };
    }

    public static CostCentre CreateCostCentre(this System.Xml.Linq.XElement element)
    {
        if (element == null || !element.HasElements)
        {
            return null;
        }

        // Both values are string casts, so a partial cost centre element yields nulls rather than
        // failing.
        return new CostCentre
                   {
                       Code = (string)element.BXmlElement("CostCentreCode"),
                       Name = (string)element.BXmlElement("CostCentreName")
                   };
    }
}
