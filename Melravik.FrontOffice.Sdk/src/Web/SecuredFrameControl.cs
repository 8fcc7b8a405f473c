/*
 * Page-level control that turns a request's security token into a SecureIFrameSettings backed by a
 * DirectaApi connection. OnInit registers the one instance in Page.Items, where GetCurrent, as
 * used by PowerShellControl, can find it. It also asks for control state, so the settings object
 * and the URL-related names persist across postbacks. On every read, WebControlSettings decides
 * how to build the DirectaApi; it creates the settings object once and afterwards only swaps in
 * the new DirectaApi.
 */
using System;
using System.ComponentModel;
using System.Web;
using System.Web.Configuration;
using System.Web.UI;
using Melravik.FrontOffice.Sdk.Services.Dapi;

namespace Melravik.FrontOffice.Sdk.Web
{
    public class SecuredFrameControl : Control
    {
        [Serializable]
        private class ControlProperties
        {
            public string DirectaApiUrlQueryStringName { get; set; }
            public string DirectaApiUrl { get; set; }
            public string SecurityTokenQueryStringName { get; set; }
            public SecureIFrameSettings WebControlSettings { get; set; }
        }

        private ControlProperties propertyStore = new ControlProperties();

        protected override void OnInit(EventArgs e)
        {
            base.OnInit(e);
            // GetCurrent must run before the registration below, so a second instance on the same
            // page finds the first and throws.
            if (GetCurrent(Page) != null) throw new InvalidOperationException("Only one SecuredFrameControl can be on a page");
            Page.Items[typeof(SecuredFrameControl)] = this;
            Page.RequiresControlState(this);
        }

        /// <summary>
        /// Only propertyStore goes into control state. DirectaApiUserName, DirectaApiPassword and
        /// DirectaApiConnectionString are plain auto-properties and must be set again on each
        /// request.
        /// </summary>
        protected override object SaveControlState()
        {
            return propertyStore;
        }

        protected override void LoadControlState(object savedState)
        {
            // State of any other type, or null, is ignored, and the ControlProperties created at
            // construction is kept.
            if (savedState is ControlProperties)
            {
                propertyStore = savedState as ControlProperties;
            }
        }

        [Category("Data")]
        [DefaultValue("DirectaApiUrl")]
        public string DirectaApiUrlQueryStringName
        {
            // Also used as the appSettings key in WebControlSettings, so changing it changes both
            // lookups.
            get { return propertyStore.DirectaApiUrlQueryStringName ?? "DirectaApiUrl"; }
            set { propertyStore.DirectaApiUrlQueryStringName = value; }
        }

        [Category("Data")]
        public string DirectaApiUrl
        {
            get { return propertyStore.DirectaApiUrl; }
            set { propertyStore.DirectaApiUrl = value; }
        }

        [Category("Data")]
        public string DirectaApiUserName { get; set; }

        [Category("Data")]
        public string DirectaApiPassword { get; set; }

        [Category("Data")]
        public string DirectaApiConnectionString { get; set; }

        [Category("Data")]
        [DefaultValue("SecurityToken")]
        public string SecurityTokenQueryStringName
        {
            get { return propertyStore.SecurityTokenQueryStringName ?? "SecurityToken"; }
            set { propertyStore.SecurityTokenQueryStringName = value; }
        }

        [Browsable(false)]
        public string SecurityToken
        {
            // Read from the query string on every access, so it is null when the named parameter
            // is absent.
            get { return Page.Request.QueryString[SecurityTokenQueryStringName]; }
        }

        public SecureIFrameSettings WebControlSettings
        {
            get
            {
                if (SecurityToken.IsTrimmedNullOrEmpty()) throw new InvalidOperationException("SecuredFrameControl requires SecurityToken");

                DirectaApi dapi = null;

                // Resolution order: a connection string wins outright; otherwise the DirectaApiUrl
                // property is used, then the appSettings entry, then the query string. Example:
                // with no connection string, no property, no appSettings entry and DirectaApiUrl
                // in the request's query string, the URL comes from the query string and the
                // anonymous branch below is taken.
                if (DirectaApiConnectionString.IsTrimmedNullOrEmpty())
                {
                    var apiUrl = DirectaApiUrl;
                    var userName = DirectaApiUserName;

                    if (apiUrl.IsTrimmedNullOrEmpty())
                    {
                        apiUrl = WebConfigurationManager.AppSettings[DirectaApiUrlQueryStringName];

                        if (apiUrl.IsTrimmedNullOrEmpty())
                        {
                            apiUrl = Page.Request.QueryString[DirectaApiUrlQueryStringName];
                            // The configured credentials go to a configured address only, not
                            // to one the query string names.
                            userName = null;

                            if (apiUrl.IsTrimmedNullOrEmpty())
                            {
                                throw new InvalidOperationException("SecuredFrameControl requires DirectaApiUrl");
                            }
                        }
                    }

                    if (userName.IsTrimmedNullOrEmpty())
                    {
                        dapi = DirectaApi.CreateUsingAnonymousAuthentication(apiUrl);
                    }
                    else
                    {
                        dapi = DirectaApi.CreateUsingBasicAuthentication(apiUrl, userName,
                            DirectaApiPassword);
                    }
                }
                else
                {
                    dapi = DirectaApi.CreateFromConnectionString(DirectaApiConnectionString);
                }

                // The first read builds the settings, which fetches UserID at once. Later reads,
                // including after a postback restores the stored settings, keep the cached values
                // and the original token and only replace the NonSerialized DirectaApi.
                if (propertyStore.WebControlSettings == null)
                {
                    propertyStore.WebControlSettings = new SecureIFrameSettings(dapi, SecurityToken);
                }
                else
                {
                    propertyStore.WebControlSettings.DirectaApi = dapi;
                }

                return propertyStore.WebControlSettings;
            }
        }

        public static SecuredFrameControl GetCurrent(Page page)
        {
            if(page == null)
                throw new ArgumentNullException("page");

            // Returns null when no control has registered itself for this page.
            return page.Items[typeof(SecuredFrameControl)] as SecuredFrameControl;
        }
    }
}
