using System.Web.UI;

namespace Melravik.FrontOffice.Sdk.Web
{
    /// <summary>
    /// API for manipulating pages in Front Office.
    /// </summary>
    public class IframeApi {
        #region Public Methods

        /// <summary>
        /// Handles the request in the current page identified by requestId. Can optionally open the request in edit or view mode.
        /// </summary>
        /// <param name="requestId">The request id.</param>
        /// <param name="edit">If set to <c>false</c> then the request will be opened in view mode.</param>
        public static void GotoRequest(int requestId, bool edit) {
            // Outside an HTTP request this does nothing.
            if (System.Web.HttpContext.Current == null)
                return;

            var page = System.Web.HttpContext.Current.Handler as Page;
            // Only a WebForms page can take startup scripts, so other handlers are skipped
            // silently.
            if (page == null)
                return;

            // Lowercase literals are passed because C# prints booleans as True and False, which
            // are not JavaScript booleans.
            ScriptManager.RegisterStartupScript(page, typeof(IframeApi), "IframeApi.GotoRequest", "FrontOffice.IframeApi.gotoRequest({0}, {1});".FormatValue(requestId, edit ? "true" : "false"), true);
        }

        #endregion
    }
}
