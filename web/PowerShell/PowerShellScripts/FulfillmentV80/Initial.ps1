# Fulfilment (V80): gets $RequestId, $Parameters, $DirectaApiUri, $FulfillmentHookSettings; answers $FulfillmentHookReturnData.
Write-Verbose "Fulfilment of request $RequestId"
