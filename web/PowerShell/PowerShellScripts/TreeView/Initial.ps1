# Tree view (V80): gets $TreeViewSettings, $RequestId, $Parameters; answers $TreeViewData.
Write-Verbose "Tree of field $($TreeViewSettings.FieldCode), path $($TreeViewSettings.SelectedValuePath)"
