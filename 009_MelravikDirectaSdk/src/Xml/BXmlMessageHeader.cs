#region using

using System;

#endregion

namespace Melravik.Directa.Sdk.Xml
{
	internal class BXmlMessageInfo
	{
		public string Version { get; set; }
		public string SequenceNumber { get; set; }
		public string DocumentType { get; set; }
		public DateTime? CreatedDateTime { get; set; }
	}

	/// <summary>
	/// Credentials for the To, From and Sender parties; the default constructor sets every
	/// credential to empty rather than null, which lets CreateHeader write the Domain attributes
	/// and Identity elements without null checks.
	/// </summary>
	internal class BXmlMessageHeader : BXmlMessageInfo
	{
		public BXmlMessageHeader()
		{
			ToDomain = string.Empty;
			ToIdentity = string.Empty;
			ToPassword = string.Empty;
			FromDomain = string.Empty;
			FromIdentity = string.Empty;
			FromPassword = string.Empty;
			SenderDomain = string.Empty;
			SenderIdentity = string.Empty;
			SenderPassword = string.Empty;
		}

		/// <summary>
		/// The copied values go into the local h, which is then discarded, so this instance keeps
		/// null credentials and only the object initializer of the caller sets fields.
		/// </summary>
		public BXmlMessageHeader(BXmlMessageHeader header)
		{
			var h = new BXmlMessageHeader
			{
				ToDomain = header.ToDomain,
				ToIdentity = header.ToIdentity,
				ToPassword = header.ToPassword,
				FromDomain = header.FromDomain,
				FromIdentity = header.FromIdentity,
				FromPassword = header.FromPassword,
				SenderDomain = header.SenderDomain,
				SenderIdentity = header.SenderIdentity,
				SenderPassword = header.SenderPassword,
				Version = header.Version,
				SequenceNumber = header.SequenceNumber,
                DocumentType = header.DocumentType
			};
		}

		// creates a new XBXmlMessageHeader for a response based on a sent header
		public static BXmlMessageHeader CreateResponseHeader(BXmlMessageHeader sourceHeader, string documentType,
			string version)
		{
			// Only the swapped From, To and Sender values, the document type and the version are
			// set here; passwords, the sequence number and the Sender password stay null because
			// the copy constructor copies nothing onto this instance.
			var header = new BXmlMessageHeader(sourceHeader)
			{
				// response from/to are swapped around
				FromDomain = sourceHeader.ToDomain,
				FromIdentity = sourceHeader.ToIdentity,
				ToDomain = sourceHeader.FromDomain,
				ToIdentity = sourceHeader.FromIdentity,

				// response from/to are swapped around
				SenderDomain = sourceHeader.ToDomain,
				SenderIdentity = sourceHeader.ToIdentity,
				DocumentType = documentType,
				Version = version
			};

			return header;
		}

		public string ToDomain { get; set; }
		public string ToIdentity { get; set; }
		public string ToPassword { get; set; }

		public string FromDomain { get; set; }
		public string FromIdentity { get; set; }
		public string FromPassword { get; set; }

		public string SenderDomain { get; set; }
		public string SenderIdentity { get; set; }
		public string SenderPassword { get; set; }
	}
}
