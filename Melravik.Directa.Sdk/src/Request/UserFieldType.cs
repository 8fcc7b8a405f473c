/*
 * Lists the kinds of user field, from checkbox and date to tree view and attachment, numbered 0 to
 * 12 in declaration order.
 */
using System.Collections.Generic;
using System.Web;
using System.Web.UI.WebControls;
using Melravik.Directa.Sdk.Services;

namespace Melravik.Directa.Sdk.Request {
    public enum UserFieldType {
        Checkbox,
        CostCentre,
        Date,
        Division,
        Email,
        URL,
        List,
        ExternalListbox,
        TreeView,
        Number,
        Text,
        Time,
        Attachment, 
    }
}
