using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.Script.Serialization;

/// <summary>
/// Provides General Extension Methods 
/// </summary>
internal static class GeneralExtensions
{
    /// <summary>
    /// A <see cref="List{T}"/> of <see cref="JavaScriptConverter"/>
    /// </summary>
    private static List<JavaScriptConverter> JavaScriptConverters;

    /// <summary>
    /// Initializes static members of the <see cref="GeneralExtensions"/> class.
    /// </summary>
    /// <remarks>
    /// Explicit static constructor to tell C# compiler
    /// not to mark type as before field init
    /// </remarks>
    static GeneralExtensions()
    {
        // prepare the pretty printing json serializer
        JavaScriptConverters = typeof(GeneralExtensions).Assembly.GetTypes()
            .Where(t => t.IsSubclassOf(typeof(JavaScriptConverter)))
            .Select(t => Activator.CreateInstance(t))
            .OfType<JavaScriptConverter>()
            .ToList();
    }

    /// <summary>
    /// Returns a pretty printed json formatted string representation
    /// of the calling object.
    /// </summary>
    /// <typeparam name="T">The System.Type of the calling object</typeparam>
    /// <param name="obj">The calling object</param>
    /// <returns>A pretty printed json formatted string</returns>
    public static string PrettyPrint<T>(this T obj)
    {
        // if object is null, return null message
        if (obj == null)
        {
            // Null input gives the literal text "Null", never a null string. For a value-type T
            // this check is always false.
            return "Null";
        }

        // Serializer failures, such as a circular reference or output over MaxJsonLength, are not
        // passed to the caller; the ToString text is returned instead.
        try
        {
            // Otherwise serialzer to Json
            var serializer = new JavaScriptSerializer();
            // JavaScriptConverters holds one instance of every JavaScriptConverter subclass in
            // this assembly, built in the static constructor. Each subclass needs a public
            // parameterless constructor, or type initialization fails and every method here
            // throws.
            serializer.RegisterConverters(JavaScriptConverters);
            return serializer.Serialize(obj);
        }
        catch
        {
            // if something goes wrong, at least return the string representation
            return obj.ToString();
        }
    }

    /// <summary>
    /// Parses a byte value into its matching enum member
    /// </summary>
    /// <typeparam name="T">The <see cref="System.Type"/> of the enum</typeparam>
    /// <param name="value">The byte value</param>
    /// <returns>An enum member matching the byte value</returns>
    public static T ToEnum<T>(this byte value)
    {
        // delegate to ToEnum<T>(int value)
        return ToEnum<T>((int)value);
    }

    /// <summary>
    /// Parses an integer value into its matching enum member
    /// </summary>
    /// <typeparam name="T">The <see cref="System.Type"/> of the enum</typeparam>
    /// <param name="value">The integer value</param>
    /// <returns>An enum member matching the integer value</returns>
    public static T ToEnum<T>(this int value)
    {
        // delegate to ToEnum<T>(string value)
        return ToEnum<T>(value.ToString());
    }

    /// <summary>
    /// Parses a string value into its matching enum member (case insensitive parse).
    /// </summary>
    /// <typeparam name="T">The <see cref="System.Type"/> of the enum</typeparam>
    /// <param name="value">The string value</param>
    /// <returns>An enum member matching the string value</returns>
    public static T ToEnum<T>(this string value)
    {
        // delegate to ToEnum<T>(string value, bool ignoreCase)
        return ToEnum<T>(value, true);
    }

    /// <summary>
    /// Parses a string value into its matching enum member.
    /// Parse expression is case insensitive; it returns null if the string value
    /// is null, empty or whitespace.
    /// </summary>
    /// <typeparam name="T">The <see cref="System.Type"/> of the enum</typeparam>
    /// <param name="value">The string value</param>
    /// <returns>An enum member matching the string value or null if the value is null, empty or whitespace</returns>
    public static T? ToEnumNullable<T>(this string value) where T : struct 
    {
        // return null if the string value is null or whitespace
        if (value.IsTrimmedNullOrEmpty())
        {
            // No parse is attempted in this case. Any other text goes through the case-insensitive
            // parse and can still throw.
            return null;
        }

        // otherwise delegate with casting to nullable enum
        return value.ToEnum<T>();
    }

    /// <summary>
    /// Parses a string value into its matching enum member
    /// </summary>
    /// <typeparam name="T">The <see cref="System.Type"/> of the enum</typeparam>
    /// <param name="value">The string value</param>
    /// <param name="ignoreCase">Whether or not to use a case insensitive parse</param>
    /// <returns>An enum member matching the string value</returns>
    public static T ToEnum<T>(this string value, bool ignoreCase)
    {
        // throw exception if null
        if (value == null)
        {
            throw new ArgumentNullException("value");
        }

        // trim the parameter value
        value = value.Trim();
        // Trimming comes first, so " Open " parses like "Open". Whitespace-only text is rejected
        // here rather than by Enum.Parse.
        if (value.Length == 0)
        {
            throw new ArgumentException("Must specify valid information for parsing in the string.", "value");
        }

        // hold the type parameter
        Type t = typeof(T);
        // T cannot be constrained to enums, so this is checked at runtime. Enum.Parse also accepts
        // numeric text, so the int and byte overloads passing "3" get (T)3 even when no member has
        // that value. Unknown names throw ArgumentException.
        if (!t.IsEnum)
        {
            throw new ArgumentException("Type provided must be an Enum.", "T");
        }

        // parse the enum
        return (T)Enum.Parse(t, value, ignoreCase);
    }
}
