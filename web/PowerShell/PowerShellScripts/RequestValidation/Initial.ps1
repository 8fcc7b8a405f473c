# Request validation (V82): gets $RequestId, $CultureCode, $RequestStatus, $RequestRole, $Parameters; answers $RequestValidationResult.
Write-Verbose "Validation of request $RequestId ($RequestStatus, $RequestRole)"
