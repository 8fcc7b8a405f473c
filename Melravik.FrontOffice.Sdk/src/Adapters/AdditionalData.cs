/*
 * Reads the caller's IP address and proxy-forwarded IP address from custom SOAP headers of the
 * current WCF request into an object whose values cannot be changed from outside; a header that is
 * missing leaves its property as an empty string.
 */
using System.Web;
using System.ServiceModel;

namespace Melravik.FrontOffice.Sdk.Adapters
{
    public class AdditionalData
    {
        public string UserIpAddress { get; private set; }
        public string UserIpAddressIfBehindProxy { get; private set; }

        /// <summary>
        /// Private, so instances come only from Create; empty strings rather than null stand for a
        /// header that was absent.
        /// </summary>
        private AdditionalData()
        {
            UserIpAddress = string.Empty;
            UserIpAddressIfBehindProxy = string.Empty;
        }

        public static AdditionalData Create()
        {
            const string Namespace = "http://directa.melravik.com/";

            var additionalData = new AdditionalData();
            // OperationContext.Current is only set while a WCF operation is executing, so Create
            // must be called from inside one; FindHeader returns -1 when no header matches both
            // name and namespace, which the index check relies on.
            var headerIndex = OperationContext.Current.IncomingMessageHeaders.FindHeader("IpAddress", Namespace);
            if (headerIndex >= 0)
            {
                additionalData.UserIpAddress = OperationContext.Current.IncomingMessageHeaders.GetReaderAtHeader(headerIndex).ReadElementContentAsString();
            }
            var proxyHeaderIndex = OperationContext.Current.IncomingMessageHeaders.FindHeader("IpAddressIfBehindProxy", Namespace);
            if (proxyHeaderIndex >= 0)
            {
                additionalData.UserIpAddressIfBehindProxy = OperationContext.Current.IncomingMessageHeaders.GetReaderAtHeader(proxyHeaderIndex).ReadElementContentAsString();
            }

            return additionalData;
        }
    }
}
