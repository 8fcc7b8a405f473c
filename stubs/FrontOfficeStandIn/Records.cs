// Stand-in for the FrontOffice server's DAPI (SOAP API): what the callers wrote through it (audits,
// field updates, created requests), kept so a run can be checked.
using System;

namespace FrontOfficeStandIn
{
    /// <summary>
    /// An audit entry added through AddAuditForRequest.
    /// </summary>
    public class Audit
    {
        public int RequestId { get; internal set; }

        public string Text { get; internal set; }

        public DateTime Time { get; internal set; }
    }

    /// <summary>
    /// One field value changed through UpdateRequestFieldValues. Scope is "header", "item N" or
    /// "supplier CODE".
    /// </summary>
    public class FieldUpdate
    {
        public int RequestId { get; internal set; }

        public string Scope { get; internal set; }

        public string FieldCode { get; internal set; }

        public string OldValue { get; internal set; }

        public string NewValue { get; internal set; }

        public DateTime Time { get; internal set; }
    }

    /// <summary>
    /// A request created through CreateRequest. Kind is "item" or "form".
    /// </summary>
    public class CreatedRequest
    {
        public int RequestId { get; internal set; }

        public string Kind { get; internal set; }

        public string RequestTypeCode { get; internal set; }

        public string RequestedBy { get; internal set; }

        public bool AutoSubmit { get; internal set; }

        public string YourReference { get; internal set; }

        public int ItemCount { get; internal set; }

        public string PunchInUrl { get; internal set; }

        public DateTime Time { get; internal set; }
    }
}
