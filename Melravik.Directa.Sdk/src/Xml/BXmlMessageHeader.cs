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
		/// Copies every value of the given header onto this instance.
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

		// creates a new XBXmlMessageHeader for a response based on a sent header
		public static BXmlMessageHeader CreateResponseHeader(BXmlMessageHeader sourceHeader, string documentType,
			string version)
		{
			// The copy constructor copies every value; the From, To and Sender values (passwords
			// with them), the document type and the version are then set for the response.
			var header = new BXmlMessageHeader(sourceHeader)
			{
				// response from/to are swapped around
				FromDomain = sourceHeader.ToDomain,
				FromIdentity = sourceHeader.ToIdentity,
				FromPassword = sourceHeader.ToPassword,
				ToDomain = sourceHeader.FromDomain,
				ToIdentity = sourceHeader.FromIdentity,
				ToPassword = sourceHeader.FromPassword,

				// response from/to are swapped around
				SenderDomain = sourceHeader.ToDomain,
				SenderIdentity = sourceHeader.ToIdentity,
				SenderPassword = sourceHeader.ToPassword,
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
