# Request event (V84): gets $RequestEventHook (event, current user, request); answers $RequestEventHookResult.
Write-Verbose "$($RequestEventHook.Event.Name) of request $($RequestEventHook.Request.Id)"
