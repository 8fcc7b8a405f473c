namespace Melravik.Directa.Sdk.Services.WseInterop {
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.ServiceModel.Security;
    using System.ServiceModel.Channels;
    using System.Xml;
    using System.ServiceModel;

    /// <summary>
    /// A Binding that support different assertions used by Wse
    /// </summary>
    internal class WseHttpBinding : Binding {
        #region Private Member Variables
        /// <summary>
        /// Null means no limit was set, so the transport element keeps its own default instead of
        /// taking a value from this binding.
        /// </summary>
        private Int64? maxReceivedMessageSize = null;

        #endregion

        #region Ctors
        /// <summary>
        /// The security assertion is fixed here and cannot be changed later. Reader quotas start at
        /// the XmlDictionaryReaderQuotas defaults until a caller replaces them.
        /// </summary>
        public WseHttpBinding(WseSecurityAssertion securityAssertion) {
            SecurityAssertion = securityAssertion;
            ReaderQuotas = new XmlDictionaryReaderQuotas(); // Use .NET Defaults
        }
        #endregion

        #region Public Properties
        ///<summary>
        /// Security Assertion - Type of Soap Security to be applied
        ///</summary>
        public WseSecurityAssertion SecurityAssertion { get; private set; }

        /// <summary>
        /// Controls the kind of soap security assertion used by the mutual symmetric
        /// certificate configuration file.
        /// </summary>
        public bool RequireSignatureConfirmation { get; set; }

        /// <summary>
        /// Controls which level the encrypted soap body will be signed.  Affects both the
        /// encrypted and un-encrypted requests.
        /// </summary>
        public MessageProtectionOrder MessageProtectionOrder { get; set; }

        /// <summary>
        /// Sets the default algorithm suite used.
        /// </summary>
        public SecurityAlgorithmSuite DefaultAlgorithmSuite { get; set; }

        /// <summary>
        /// Determines if endpoints are exposed using SSL (i.e. HTTPS)
        /// </summary>
        public Boolean UseSsl { get; set; }

        /// <summary>
        /// If UseSsl == true, endpoints will use HTTPS
        /// If UseSsl == false, endpoints will use HTTP
        /// </summary>
        public override string Scheme {
            // The scheme follows UseSsl, so it must agree with the transport element that
            // CreateBindingElements chooses.
            get {
                if (UseSsl)
                    return Uri.UriSchemeHttps;
                else
                    return Uri.UriSchemeHttp;
            }
        }

        /// <summary>
        /// Controls the size of the maximum received message size, added to the underlying
        /// transport if specified.
        /// </summary>
        public Int64 MaxReceivedMessageSize {
            // -1 means the size was never set. It is never passed to the transport; only an
            // explicitly set value reaches it.
            get {
                // Check that it has been set, if not return -1
                return this.maxReceivedMessageSize == null ? -1L : maxReceivedMessageSize.GetValueOrDefault();
            }
            set {
                // Any assignment counts as set, even a value equal to the transport default.
                maxReceivedMessageSize = value;
            }
        }

        ///<summary>
        /// Reading Quotas Sent On Soap Requests
        ///</summary>
        public XmlDictionaryReaderQuotas ReaderQuotas { get; set; }

        #endregion

        #region Overridden from Binding
        /// <summary>
        /// The elements are added in the order security, encoding, transport, with the transport
        /// last. WCF expects the transport at the bottom of the stack.
        /// </summary>
        public override BindingElementCollection CreateBindingElements() {
            // Create a new binding collection
            BindingElementCollection bindingCollection = new BindingElementCollection();

            // Create the transport binding
            TransportBindingElement transportBinding = UseSsl ? new HttpsTransportBindingElement() : new HttpTransportBindingElement();
            // Only an explicitly set size overrides the transport element's default.
            if (this.maxReceivedMessageSize != null)
                transportBinding.MaxReceivedMessageSize = this.maxReceivedMessageSize.Value;

            // Each case must assign securityElement or throw, because the code after the switch
            // dereferences it.
            SecurityBindingElement securityElement;
            // Create the Security Binding Element
            switch (SecurityAssertion) {
                // WS-Security 1.0 with the Basic Security Profile. The element is cast to
                // AsymmetricSecurityBindingElement, so the factory must return that type.
                case WseSecurityAssertion.MutualCertificate10:
                    securityElement = SecurityBindingElement.CreateMutualCertificateBindingElement(
                            MessageSecurityVersion.WSSecurity10WSTrustFebruary2005WSSecureConversationFebruary2005WSSecurityPolicy11BasicSecurityProfile10
                        );
                    // MutualCertificate10 does not support Signature Confirmation - so throw exception if specified
                    if (RequireSignatureConfirmation)
                        throw new InvalidOperationException("Signature Confirmation is not supported for this Security Assertion Type");
                    // Setup Message Protection Order
                    ((AsymmetricSecurityBindingElement)securityElement).MessageProtectionOrder = MessageProtectionOrder;
                    // MutualCertificate10 needs this to work reliably
                    ((AsymmetricSecurityBindingElement)securityElement).AllowSerializedSigningTokenOnReply = true;
                    break;
                // WS-Security 1.1. Here the element is cast to SymmetricSecurityBindingElement. If
                // the factory returns another type, the cast throws InvalidCastException.
                case WseSecurityAssertion.MutualCertificate11:
                    securityElement = SecurityBindingElement.CreateMutualCertificateBindingElement(
                            MessageSecurityVersion.WSSecurity11WSTrustFebruary2005WSSecureConversationFebruary2005WSSecurityPolicy11
                        );
                    // Setup Signature Confirmation
                    ((SymmetricSecurityBindingElement)securityElement).RequireSignatureConfirmation = RequireSignatureConfirmation;
                    // Setup Message Protection Order
                    ((SymmetricSecurityBindingElement)securityElement).MessageProtectionOrder = MessageProtectionOrder;
                    break;
                // Any other enum value fails when the binding elements are built, not when the
                // binding is constructed.
                default:
                    throw new NotSupportedException("This supplied Wse security assertion is not supported");
            }

            // Include Timestamp over Soap Messages (for improved security protection - prevents replay-attacks over HTTP)
            securityElement.IncludeTimestamp = true;

            // Setup algorithm suite if set
            if (DefaultAlgorithmSuite != null)
                securityElement.DefaultAlgorithmSuite = DefaultAlgorithmSuite;

            // Add Security Bindign Element to collection
            bindingCollection.Add(securityElement);

            // Setup Wse compatable soap wire encoding
            TextMessageEncodingBindingElement textEncoding = new TextMessageEncodingBindingElement();
            // Copy reader quotas over to text encoding, property by property
            textEncoding.ReaderQuotas.MaxArrayLength = this.ReaderQuotas.MaxArrayLength;
            // Each quota is copied one at a time into the encoder's own quota object. ReaderQuotas
            // must not be null, or this throws NullReferenceException.
            textEncoding.ReaderQuotas.MaxBytesPerRead = this.ReaderQuotas.MaxBytesPerRead;
            textEncoding.ReaderQuotas.MaxDepth = this.ReaderQuotas.MaxDepth;
            textEncoding.ReaderQuotas.MaxNameTableCharCount = this.ReaderQuotas.MaxNameTableCharCount;
            textEncoding.ReaderQuotas.MaxStringContentLength = this.ReaderQuotas.MaxStringContentLength;
            // Wse required WSAddressingAugust2004, however this has since been depricated
            textEncoding.MessageVersion = MessageVersion.Soap11WSAddressingAugust2004;
            bindingCollection.Add(textEncoding);

            // Add Transport Binding Element to collection
            bindingCollection.Add(transportBinding);

            // The method returns a new collection on every call, so changes to the binding's
            // properties apply to channels built later.
            return bindingCollection;
        }
        #endregion
    }
}
