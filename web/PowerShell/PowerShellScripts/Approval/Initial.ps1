# Approval (V71): gets $RequestId, $ApprovalMemberId, $AdapterIdentifier, $DirectaApiUri; answers nothing.
Write-Verbose "Approval member $ApprovalMemberId of request $RequestId"
