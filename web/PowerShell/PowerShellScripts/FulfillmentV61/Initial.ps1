# Fulfilment (V61): gets $RequestId, $ActivityInstanceId, $DirectaApiUri, $ConnectaUrl, $RequestXml; answers $FulfillmentHookReturnData.
Write-Verbose "Fulfilment of request $RequestId, task $ActivityInstanceId"
