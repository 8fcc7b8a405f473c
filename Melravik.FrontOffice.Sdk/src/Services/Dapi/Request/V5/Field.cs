/*
 * Base for request fields: a code, a name, a parent field code and the FieldContainer that owns
 * the field.
 */
using System;
namespace Melravik.FrontOffice.Sdk.Services.Dapi.Request.V5
{
    [Serializable]
    public abstract class Field
    {
        public string Code { get; set; }

        public string Name { get; set; }

        public string ParentFieldCode { get; set; }

        public FieldContainer FieldContainer { get; set; }
    }
}
