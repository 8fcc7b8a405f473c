/*
 * Message header types. BXmlMessageInfo holds the version, sequence number, document type and
 * creation time, and BXmlMessageHeader adds a domain, identity and password for each of the To,
 * From and Sender parties. CreateResponseHeader builds a reply header from a received one by
 * swapping the To and From parties and naming the original recipient as sender.
 */
using System;

namespace Melravik.FrontOffice.Sdk.Xml
{
    class BXmlMessageInfo
    {
        public string Version { get; set; }
        public string SequenceNumber { get; set; }
        public string DocumentType { get; set; }
        public DateTime? CreatedDateTime { get; set; }
    }

    class BXmlMessageHeader : BXmlMessageInfo
    {
        public string ToDomain { get; set; }

        public string ToIdentity { get; set; }
        public string ToPassword { get; set; }
        
        public string FromDomain { get; set; }

        public string FromIdentity { get; set; }
        public string FromPassword { get; set; }

        public string SenderDomain { get; set; }
        public string SenderIdentity { get; set; }
        public string SenderPassword { get; set; }

        /// <summary>
        /// Party fields start empty rather than null, while the BXmlMessageInfo fields stay null.
        /// </summary>
        public BXmlMessageHeader()
        {
            ToDomain = String.Empty;
            ToIdentity = String.Empty;
            ToPassword = String.Empty;

            FromDomain = String.Empty;
            FromIdentity = String.Empty;
            FromPassword = String.Empty;

            SenderDomain = String.Empty;
            SenderIdentity = String.Empty;
            SenderPassword = String.Empty;
        }

        /// <summary>
        /// Copies the nine party fields plus Version, SequenceNumber and DocumentType;
        /// CreatedDateTime is not copied and stays null.
        /// </summary>
        public BXmlMessageHeader(BXmlMessageHeader header)
        {
            ToDomain = header.ToDomain;
            ToIdentity = header.ToIdentity;
            ToPassword = header.ToPassword;
            FromDomain = header.FromDomain;
            FromIdentity = header.FromIdentity;
            FromPassword = header.FromPassword;
            SenderDomain = header.SenderDomain;
            SenderIdentity = header.SenderIdentity;
            SenderPassword = header.SenderPassword;
            Version = header.Version;
            SequenceNumber = header.SequenceNumber;
            DocumentType = header.DocumentType;
        }

        /// <summary>
        /// Example: a request with To=A and From=B yields From=A, To=B and Sender=A. The given
        /// documentType and version replace the copied ones, and SequenceNumber carries over
        /// unchanged.
        /// </summary>
        public static BXmlMessageHeader CreateResponseHeader(BXmlMessageHeader sourceHeader, string documentType, string version)
        {
            var headerCopy = new BXmlMessageHeader(sourceHeader);
            headerCopy.FromDomain = sourceHeader.ToDomain;
            headerCopy.FromIdentity = sourceHeader.ToIdentity;
            headerCopy.FromPassword = sourceHeader.ToPassword;
            headerCopy.ToDomain = sourceHeader.FromDomain;
            headerCopy.ToIdentity = sourceHeader.FromIdentity;
            headerCopy.ToPassword = sourceHeader.FromPassword;
            headerCopy.SenderDomain = sourceHeader.ToDomain;
            headerCopy.SenderIdentity = sourceHeader.ToIdentity;
            headerCopy.SenderPassword = sourceHeader.ToPassword;
            headerCopy.DocumentType = documentType;
            headerCopy.Version = version;
            return headerCopy;
        }
    }
}
