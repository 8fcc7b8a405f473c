/*
 * A field holding one string value, which can also be parsed as flexi or tree-view XML.
 */
using System;
namespace Melravik.FrontOffice.Sdk.Services.Dapi.Request.V5
{
    [Serializable]
    public class SingleValueField : Field
    {
        public FieldType FieldType { get; set; }

        public string Value { get; internal set; }

        public void UpdateValue(string value)
        {
            // Value itself is not changed here; the update goes through FieldContainer, which must
            // already be set.
            FieldContainer.UpdateFieldValues(new[] { new FieldValue(Code, value) }, false);
        }

        public FlexiFieldValue AsFlexiFieldValue()
        {
            // Other field types get null here rather than a parse attempt.
            if (FieldType != FieldType.ExternalListbox) { return null; }
            return FlexiFieldValue.FromXml(Value);
        }

        public TreeViewFieldValue AsTreeViewFieldValue()
        {
            if (FieldType != FieldType.TreeView) { return null; }
            return TreeViewFieldValue.FromXml(Value);
        }
    }
}
