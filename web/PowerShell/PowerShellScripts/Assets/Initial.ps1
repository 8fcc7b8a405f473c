# Assets (V51): gets $UserId, $PageSize, $PageNumber, $StringFilterValue and the other arguments; answers $AssetList and $TotalRecords.
Write-Verbose "Assets of $UserId, page $PageNumber"
