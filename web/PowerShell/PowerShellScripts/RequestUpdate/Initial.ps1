# Request update (V71): gets $RequestId, $AdapterIdentifier, $DirectaApiUri; answers nothing.
Write-Verbose "Update of request $RequestId"
