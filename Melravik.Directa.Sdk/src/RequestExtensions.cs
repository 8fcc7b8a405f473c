using System;
using System.Collections.Generic;
using System.Linq;
using Melravik.Directa.Sdk.Request;

/// <summary>
/// Provides extension methods for request data objects
/// </summary>
public static class RequestExtensions
{
    /// <summary>
    /// Returns only those user fields from the <see cref="IEnumerable{UserField}"/>
    /// that are of type <see cref="SingleValueUserField"/>
    /// </summary>
    /// <param name="userFields">The <see cref="IEnumerable{UserField}"/> to search</param>
    /// <returns><see cref="IEnumerable{SingleValueUserField}"/></returns>
    public static IEnumerable<SingleValueUserField> AsSingleValueUserFieldsOnly(this IEnumerable<UserField> userFields)
    {
        // return only those user fields that are single value substitution fields
        return userFields.OfType<SingleValueUserField>();
    }

    /// <summary>
    /// Returns only those user fields from the <see cref="IEnumerable{UserField}"/>
    /// that are of type <see cref="AssetUserField"/>
    /// </summary>
    /// <param name="userFields">The <see cref="IEnumerable{UserField}"/> to search</param>
    /// <returns><see cref="IEnumerable{AssetUserField}"/></returns>
    public static IEnumerable<AssetUserField> AsAssetFieldsOnly(this IEnumerable<UserField> userFields)
    {
        // return only those user fields that are asset substitution fields
        return userFields.OfType<AssetUserField>();
    }

    /// <summary>
    /// Returns only those user fields from the <see cref="IEnumerable{UserField}"/>
    /// that are of type <see cref="AddressUserField"/>
    /// </summary>
    /// <param name="userFields">The <see cref="IEnumerable{UserField}"/> to search</param>
    /// <returns><see cref="IEnumerable{AddressUserField}"/></returns>
    public static IEnumerable<AddressUserField> AsAddressFieldsOnly(this IEnumerable<UserField> userFields)
    {
        // return only those user fields that are address substitution fields
        return userFields.OfType<AddressUserField>();
    }

    /// <summary>
    /// Returns only those user fields from the <see cref="IEnumerable{UserField}"/>
    /// that are of type <see cref="UserUserField"/>
    /// </summary>
    /// <param name="userFields">The <see cref="IEnumerable{UserField}"/> to search</param>
    /// <returns><see cref="IEnumerable{UserUserField}"/></returns>
    public static IEnumerable<UserUserField> AsUserUserFieldsOnly(this IEnumerable<UserField> userFields)
    {
        // return only those user fields that are user substitution fields
        return userFields.OfType<UserUserField>();
    }

    /// <summary>
    /// Returns the first matching <see cref="UserField"/> found within the
    /// <see cref="IEnumerable{UserField}"/> with a field code matching the parameter
    /// </summary>
    /// <param name="userFields">The <see cref="IEnumerable{UserField}"/> to search</param>
    /// <param name="fieldCode">The field code to match on</param>
    /// <returns>The <see cref="UserField"/> matching the field code or null if not found</returns>
    public static UserField FindByFieldCode(this IEnumerable<UserField> userFields, string fieldCode)
    {
        // return the single user field matching the field code parameter
        var result = userFields.FirstOrDefault(uf => uf.Code.Equals(fieldCode, StringComparison.OrdinalIgnoreCase));
        // The comparison is ordinal and case-insensitive, and the first match wins when codes
        // repeat. A null fieldCode matches nothing, and a null sequence throws
        // ArgumentNullException. Every field reached before a match needs a non-null Code, since
        // Equals is called on it.
        return result;
    }

    /// <summary>
    /// Returns the first matching <see cref="Supplier"/> found within the
    /// <see cref="IEnumerable{Supplier}"/> with a supplier code matching the parameter
    /// </summary>
    /// <param name="suppliers">The <see cref="IEnumerable{Supplier}"/> to search</param>
    /// <param name="supplierCode">The supplier code to match on</param>
    /// <returns>The <see cref="Supplier"/> matching the supplier code or null if not found</returns>
    public static Supplier FindBySupplierCode(this IEnumerable<Supplier> suppliers, string supplierCode)
    {
        // return the single supplier matching the supplier code parameter
        var result = suppliers.FirstOrDefault(sup => sup.Code.Equals(supplierCode, StringComparison.OrdinalIgnoreCase));
        // Same rules as FindByFieldCode: "abc" finds a supplier with Code "ABC", and the first of
        // several equal codes is returned. Each supplier checked needs a non-null Code.
        return result;
    }

    /// <summary>
    /// Returns the first matching <see cref="RequestItem"/> found within the
    /// <see cref="IEnumerable{RequestItem}"/> with a line number matching the parameter
    /// </summary>
    /// <param name="requestItems">The <see cref="IEnumerable{RequestItem}"/> to search</param>
    /// <param name="lineNumber">The line number to match on</param>
    /// <returns>The <see cref="RequestItem"/> matching the line number or null if not found</returns>
    public static RequestItem FindByLineNumber(this IEnumerable<RequestItem> requestItems, int lineNumber)
    {
        // return the single request item matching the line number parameter
        var result = requestItems.FirstOrDefault(ri => ri.LineNumber == lineNumber);
        // This is an exact integer match on LineNumber. The first of duplicate line numbers is
        // returned, and null when none matches. The sequence is enumerated only up to the first
        // match.
        return result;
    }
}
