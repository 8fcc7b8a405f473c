# Flexi field (V71): gets $FlexiFieldOperation, $FlexiFieldSettings; answers $FlexiFieldConfiguration, $FlexiFieldData or $FlexiFieldFilters.
Write-Verbose "$FlexiFieldOperation for field $($FlexiFieldSettings.FieldCode)"
