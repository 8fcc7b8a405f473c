/*
 * The shared shape that lets one list type hold header, item and supplier messages.
 */
namespace Melravik.FrontOffice.Sdk.Adapters.RequestEventHook.V84.Result
{
    public interface IFieldMessage
    {
        string FieldCode { get; }

        Message Message { get; }
    }
}
