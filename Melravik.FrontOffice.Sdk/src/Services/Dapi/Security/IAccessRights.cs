/*
 * The access-right checks callers use: the list of rights, a bool test, or an assertion that
 * throws.
 */
using System.Collections.Generic;

namespace Melravik.FrontOffice.Sdk.Services.Dapi.Security
{
    public interface IAccessRights
    {
        IEnumerable<string> Rights { get; }

        void AssertHasAccessRight(string requiredAccessRight);

        bool HasAccessRight(string requiredAccessRight);
    }
}
