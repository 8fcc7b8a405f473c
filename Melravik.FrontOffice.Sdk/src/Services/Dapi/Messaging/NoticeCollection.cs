using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Melravik.FrontOffice.Sdk.Services.Dapi.Messaging
{
    /// <summary>
    /// A collection of notices
    /// </summary>
    [CollectionDataContract(Name = "NoticeCollection", Namespace = "http://directa.melravik.com/DirectaApi/", ItemName = "Notice")]
    [Serializable]
    public class NoticeCollection : IEnumerable<Notice>
    {
        /// <summary>
        /// The collection contract serialises through GetEnumerator and Add, writing each item as a
        /// Notice element, so Add must stay with this signature.
        /// </summary>
        [DataMember]
        private List<Notice> notices = new List<Notice>();

        /// <summary>
        /// Adds the specified notice.
        /// </summary>
        /// <param name="notice">The notice.</param>
        public void Add ( Notice notice )
        {
            // There is no null or duplicate check, and items keep insertion order.
            notices.Add ( notice );
        }

        /// <summary>
        /// Returns an enumerator that iterates through the collection.
        /// </summary>
        /// <returns>
        /// A <see cref="T:System.Collections.Generic.IEnumerator`1"></see> that can be used to iterate through the collection.
        /// </returns>
        public IEnumerator<Notice> GetEnumerator ()
        {
            // Both enumerators walk the live list, so adding a notice during enumeration throws
            // InvalidOperationException.
            return notices.GetEnumerator();
        }

        /// <summary>
        /// Returns an enumerator that iterates through a collection.
        /// </summary>
        /// <returns>
        /// An <see cref="T:System.Collections.IEnumerator"></see> object that can be used to iterate through the collection.
        /// </returns>
        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator ()
        {
            return notices.GetEnumerator();
        }
    }
}
