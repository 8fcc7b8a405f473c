namespace Melravik.FrontOffice.Sdk.Services.Dapi
{
    /// <summary>
    /// The data contract namespaces of the DAPI; V1 is the namespace of IDirectaApiProvider's contract.
    /// </summary>
    internal static class DapiNamespace
    {
        public const string V1 = "http://directa.melravik.com/DirectaApi/";

        public const string Settings = V1 + "Settings/";

        public const string Workflow = V1 + "Workflow/";
    }
}
