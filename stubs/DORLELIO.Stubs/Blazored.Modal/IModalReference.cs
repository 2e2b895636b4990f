// Stand-in for Blazored.Modal.Services.IModalReference (not served by any registry here): the handle
// IModalService.Show returns. Result completes once the modal closes or is cancelled.
namespace Blazored.Modal.Services;

public interface IModalReference
{
    Task<ModalResult> Result { get; }

    /// <summary>Closes the modal with an Ok result without data; does nothing once it is closed.</summary>
    void Close();
}
