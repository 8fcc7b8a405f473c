# Scheduled task (V80): gets $ScheduledTaskSettings, $Parameters, $DirectaApiUri; answers nothing.
Write-Verbose "Scheduled task, parameters $Parameters"
