/*
 * Declares a migration step that reports its text messages through a settable callback.
 */
using System;

namespace Melravik.FrontOffice.Sdk.DataMigration
{
    public interface IDataMigrator
    {
        void Migrate();
        Action<string> MessageLogger { get; set; }
    }
}
