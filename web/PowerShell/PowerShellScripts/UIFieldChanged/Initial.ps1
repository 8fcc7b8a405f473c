# UI field changed (V80): gets $UiFieldChangedSettings, $RequestId, $Parameters; answers $FieldMessage.
Write-Verbose "Field $($UiFieldChangedSettings.FieldCode) of request $RequestId changed"
