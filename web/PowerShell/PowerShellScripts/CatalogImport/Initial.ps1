# Catalogue import (V1): gets $Parameters, $TheresMore, $OptionalState; answers $CatalogData, $TheresMore, $OptionalState.
Write-Verbose "Catalogue import, state $OptionalState"
