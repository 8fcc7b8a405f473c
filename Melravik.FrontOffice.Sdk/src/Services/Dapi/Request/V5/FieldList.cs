/*
 * An ordered list of Field objects that can be read by index, by field code through an indexer or
 * lookup methods, or as dynamic members. Through a dynamic list, list.Cost yields the field coded
 * COST, or null when no field has that code. Code lookups ignore case and return the first match.
 * The UpdateValues overloads leave the list alone and delegate to FieldContainer, which must be
 * assigned before they are called.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Dynamic;
using System.Linq;
using Melravik.FrontOffice.Sdk.Services.Dapi.RequestImport.V80;

namespace Melravik.FrontOffice.Sdk.Services.Dapi.Request.V5
{
    [Serializable]
    public class FieldList : DynamicObject, IEnumerable<Field>
    {
        private List<Field> fields = new List<Field>();
        public FieldList() { }
        /// <summary>
        /// Adds the given fields to the internal list, so later changes to the source sequence do
        /// not affect this list; a null argument throws ArgumentNullException.
        /// </summary>
        public FieldList(IEnumerable<Field> fields)
        {
            this.fields.AddRange(fields);
        }

        public override IEnumerable<string> GetDynamicMemberNames()
        {
            return this.Select(f => f.Code);
        }

        /// <summary>
        /// Treats binder.Name as a field code, ignoring case; the Count check only skips the search
        /// for an empty list.
        /// </summary>
        public override bool TryGetMember(GetMemberBinder binder, out object result)
        {
            if (this.Count > 0)
            {
                var fieldCode = binder.Name;
                var field = this.FindByFieldCode(fieldCode);
                if (field != null)
                {
                    result = field;
                    return true;
                }
            }
            var success = base.TryGetMember(binder, out result);
            if (!success)
            {
                result = null; // If they try and access a field which has no prop on the dynamic FieldList, just return null. 
                return true;
            }
            return success;
        }

        /// <summary>
        /// Internal, so only this assembly can append. It returns the list itself so calls can be
        /// chained. Duplicate codes are not rejected, and a later field with an already used code
        /// is hidden by the first in lookups.
        /// </summary>
        internal FieldList Add(Field field)
        {
            this.fields.Add(field);
            return this;
        }

        public FieldContainer FieldContainer { get; set; }

        public int Count
        {
            get { return fields.Count; }
        }

        public Field this[int index]
        {
            get { return fields[index]; }
        }

        public Field this[string fieldCode]
        {
            get
            {
                return this.FindByFieldCode(fieldCode);
            }
        }

        public bool Contains(Field field)
        {
            return this.fields.Contains(field);
        }

        public bool Exists(Predicate<Field> match)
        {
            return this.fields.Exists(match);
        }

        public bool ContainsFieldCode(string fieldCode)
        {
            return this.fields.Exists(f => f.Code.Equals(fieldCode, StringComparison.OrdinalIgnoreCase));
        }

        public Field FindByFieldCode(string fieldCode)
        {
            return this.FirstOrDefault(uf => uf.Code.Equals(fieldCode, StringComparison.OrdinalIgnoreCase));
        }
 
        /// <summary>
        /// The as-cast gives null both when no field matches and when the match is not a T.
        /// </summary>
        public T FindByFieldCode<T>(string fieldCode) where T : Field
        {
            return this.FindByFieldCode(fieldCode) as T;
        }

        /// <summary>
        /// Only a SingleValueField with FieldType ExternalListbox qualifies; anything else,
        /// including a missing code, returns null. For a match, its Value is parsed by
        /// FlexiFieldValue.FromXml.
        /// </summary>
        public FlexiFieldValue FindFlexiFieldByFieldCode(string fieldCode)
        {
            var field = this.FindByFieldCode(fieldCode) as SingleValueField;
            if (field == null || field.FieldType != FieldType.ExternalListbox)
            {
                return null;
            }

            return FlexiFieldValue.FromXml(field.Value);
        }

        /// <summary>
        /// Same pattern as FindFlexiFieldByFieldCode, but for TreeView fields, parsed by
        /// TreeViewFieldValue.FromXml.
        /// </summary>
        public TreeViewFieldValue FindTreeViewFieldByFieldCode(string fieldCode)
        {
            var field = this.FindByFieldCode(fieldCode) as SingleValueField;
            if (field == null || field.FieldType != FieldType.TreeView)
            {
                return null;
            }

            return TreeViewFieldValue.FromXml(field.Value);
        }

        /// <summary>
        /// All three overloads delegate to FieldContainer, so they throw NullReferenceException if
        /// it was never set.
        /// </summary>
        public void UpdateValues<T>(T anonObject, bool throwIfFieldNotfound = false)
        {
            this.FieldContainer.UpdateFieldValues(anonObject, throwIfFieldNotfound);
        }

        public void UpdateValues(Hashtable hashtable, bool throwIfFieldNotfound = false)
        {
            this.FieldContainer.UpdateFieldValues(hashtable, throwIfFieldNotfound);
        }

        public void UpdateValues(IEnumerable<FieldValue> fieldValues, bool throwIfFieldNotfound = false)
        {
            this.FieldContainer.UpdateFieldValues(fieldValues, throwIfFieldNotfound);
        }

        public IEnumerator<Field> GetEnumerator()
        {
            return fields.GetEnumerator();
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return fields.GetEnumerator();
        }
    }
}
