# Script of PowerShellControl on SecuredFrame.aspx: gets $WebControlSettings, $DirectaApi, $CultureCode; the page shows $ResponseData.ReturnHtml.
Write-Verbose "Secured frame of $($WebControlSettings.UserID)"
