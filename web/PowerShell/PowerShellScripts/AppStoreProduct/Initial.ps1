# App-store product (V80): gets $AppStoreSettings, $Parameters, $DirectaApiUri; answers $AppStoreProductHookData.
Write-Verbose "Product $($AppStoreSettings.PartNumber) of $($AppStoreSettings.SupplierCode)"
