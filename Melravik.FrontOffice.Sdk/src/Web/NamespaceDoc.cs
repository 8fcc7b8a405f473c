/*
 * Empty internal class in the Web namespace with no members or behavior.
 */
namespace Melravik.FrontOffice.Sdk.Web
{
    internal class NamespaceDoc
    {
    }
}
