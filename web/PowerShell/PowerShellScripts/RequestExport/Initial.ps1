# Request export (V71): gets $RequestId, $AdapterIdentifier, $DirectaApiUri; answers nothing.
Write-Verbose "Export of request $RequestId"
