using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Melravik.FrontOffice.Sdk.Services.Dapi.Request.V5
{
    /// <summary>
    /// Base of the request, its items and its suppliers: each holds fields, and value updates go
    /// back to the server as RequestFieldValues through the DirectaApi the request was read with.
    /// </summary>
    [Serializable]
    public abstract class FieldContainer
    {
        [NonSerialized]
        private DirectaApi directaApi;

        private int requestId;

        public FieldList Fields { get; set; }

        /// <summary>
        /// Ties the container and its fields to the request they were read from.
        /// </summary>
        internal void Attach(DirectaApi api, int requestId)
        {
            this.directaApi = api;
            this.requestId = requestId;
            Fields.FieldContainer = this;
            foreach (var field in Fields)
            {
                field.FieldContainer = this;
            }
        }

        /// <summary>
        /// Each public property of the object is a field code, its value the new field value. An
        /// array or list of FieldValue (which C# binds here rather than to the IEnumerable overload)
        /// is sent as it is.
        /// </summary>
        public void UpdateFieldValues<T>(T anonObject, bool throwIfFieldNotfound = false)
        {
            var fieldValues = anonObject as IEnumerable<FieldValue>;
            if (fieldValues != null)
            {
                UpdateFieldValues(fieldValues, throwIfFieldNotfound);
                return;
            }
            UpdateFieldValues(anonObject.GetType().GetProperties().Select(p => new FieldValue(p.Name, Convert.ToString(p.GetValue(anonObject, null)))), throwIfFieldNotfound);
        }

        public void UpdateFieldValues(Hashtable hashtable, bool throwIfFieldNotfound = false)
        {
            UpdateFieldValues(hashtable.Cast<DictionaryEntry>().Select(e => new FieldValue(Convert.ToString(e.Key), Convert.ToString(e.Value))), throwIfFieldNotfound);
        }

        public void UpdateFieldValues(IEnumerable<FieldValue> fieldValues, bool throwIfFieldNotfound = false)
        {
            directaApi.UpdateRequestFieldValues(requestId, CreateFieldValuesForUpdate(fieldValues), throwIfFieldNotfound);
        }

        /// <summary>
        /// Wraps the values with what addresses them in this container (header, line or supplier).
        /// </summary>
        protected abstract RequestFieldValues CreateFieldValuesForUpdate(IEnumerable<FieldValue> fieldValues);
    }
}
