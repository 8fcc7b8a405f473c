# Script of the runner tests (PowerShellRunnerTests): they check that the runner finds it.
