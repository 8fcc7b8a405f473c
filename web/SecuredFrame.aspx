<%@ Page Language="C#" %>
<%@ Register TagPrefix="fo" Namespace="Melravik.FrontOffice.Sdk.Web" Assembly="Melravik.FrontOffice.Sdk" %>
<%-- The secured iframe controls (the SDK's Web) on one page, as the FrontOffice server shows it in an iframe:
     SecuredFrame.aspx?SecurityToken=...&DirectaApiUrl=... --%>
<script runat="server">
    protected void OpenRequest_Click(object sender, EventArgs e)
    {
        Melravik.FrontOffice.Sdk.Web.IframeApi.GotoRequest(int.Parse(RequestId.Text), false);
    }
</script>
<!DOCTYPE html>
<html>
<head>
    <title>Secured frame</title>
    <fo:FrontOfficeScriptTag runat="server" JavaScriptFileName="Scripts/IframeApi.js" />
</head>
<body>
    <form runat="server">
        <%-- Under Mono, ScriptManager.RegisterStartupScript (IframeApi) registers only on a page with a ScriptManager. --%>
        <asp:ScriptManager runat="server" EnablePartialRendering="false" />
        <fo:SecuredFrameControl ID="Frame" runat="server" />
        <p id="user"><%: Frame.WebControlSettings.UserName %> (<%: Frame.WebControlSettings.UserID %>, <%: Frame.WebControlSettings.UserEmail %>, <%: Frame.WebControlSettings.UserCulture %>, client <%: Frame.WebControlSettings.UserClientID %>, <%: Frame.WebControlSettings.UserTimeZoneInfoId %>)</p>
        <p id="catalogue-user"><%: Frame.WebControlSettings.CatalogueUserName %> (<%: Frame.WebControlSettings.CatalogueUserID %>)</p>
        <div id="script"><fo:PowerShellControl runat="server" /></div>
        <asp:TextBox ID="RequestId" runat="server" Text="1001" />
        <asp:Button ID="OpenRequest" runat="server" Text="Open request" OnClick="OpenRequest_Click" />
    </form>
</body>
</html>
