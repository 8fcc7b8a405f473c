/*
 * Renders one script tag whose source is a website root joined to a configured JavaScript file
 * path. The root comes from the page's SecuredFrameControl when there is one. Otherwise it comes
 * from the query-string parameter named by WebSiteRootQueryStringName, and is kept only if it
 * resolves to the request's own host. A missing root becomes a fixed placeholder, and both parts
 * are attribute-encoded before writing.
 */
namespace Melravik.FrontOffice.Sdk.Web {
    using System;
    using System.ComponentModel;
    using System.Web.UI;
    using System.Web.UI.WebControls;
    using System.Web;

    [DefaultProperty("JavaScriptFileName")]
	[ToolboxData("<{0}:FrontOfficeScriptTag runat=server></{0}:FrontOfficeScriptTag>")]
	public class FrontOfficeScriptTag : Control {
		[
		Description("If the page does not include a SecuredFrameControl the this property is the name of a querystring parameter to use to get the website root address from."),
		Category("Data"),
		DefaultValue(""),
		Localizable(false),
		Bindable(true)
		]
		public string WebSiteRootQueryStringName {
			get {
				return ViewState["WebSiteRootQueryStringName"] as string;
			}
			set {
				ViewState["WebSiteRootQueryStringName"] = value;
			}
		}

		[
		Bindable(true),
		Category("Data"),
		DefaultValue(""),
		Localizable(false),
		Description("The Javascript file to refence from FrontOffice")
		]
		public string JavaScriptFileName {
			get {
				return ViewState["JavaScriptFileName"] as string ?? String.Empty;
			}
			set {
				ViewState["JavaScriptFileName"] = value;
			}
		}

		protected override void Render(HtmlTextWriter writer) {
			string javaScriptFileName = JavaScriptFileName;
			string webSiteRoot = string.Empty;
			SecuredFrameControl securedFrameControl = SecuredFrameControl.GetCurrent(Page);

			if (securedFrameControl != null) {
				webSiteRoot = securedFrameControl.WebControlSettings.WebSiteRoot;
			} else {
				webSiteRoot = Page.Request[WebSiteRootQueryStringName];
				// A root from the query string is kept only on this page's own host, so that no
				// script is loaded from an origin the visitor chose.
				Uri root;
				// A relative root such as '/site' resolves against the request URL, so it keeps
				// the page's host and passes this check.
				if (!String.IsNullOrWhiteSpace(webSiteRoot) && (!Uri.TryCreate(Page.Request.Url, webSiteRoot, out root) || root.Host != Page.Request.Url.Host))
					webSiteRoot = null;
			}
			if (String.IsNullOrWhiteSpace(webSiteRoot))
                webSiteRoot = "websiterootnotfound";

			// One trailing slash is dropped so that joining with the leading slash added below
			// gives '/app' + '/main.js' rather than '/app//main.js'.
			if (webSiteRoot.EndsWith("/"))
				webSiteRoot = webSiteRoot.Substring(0, webSiteRoot.Length - 1);

			if (!javaScriptFileName.StartsWith("/")) {
				javaScriptFileName = "/" + javaScriptFileName;
			}

			writer.Write("<script type=\"text/javascript\" src=\"{0}{1}\"></script>".FormatValue(HttpUtility.HtmlAttributeEncode(webSiteRoot), HttpUtility.HtmlAttributeEncode(javaScriptFileName)));
		}
	}
}
