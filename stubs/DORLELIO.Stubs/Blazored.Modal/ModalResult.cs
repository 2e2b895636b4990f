// Stand-in for Blazored.Modal.Services.ModalResult (not served by any registry here): the outcome a
// modal hands back to whoever showed it, confirmed or cancelled, with optional data.
namespace Blazored.Modal.Services;

public class ModalResult
{
    private ModalResult(object data, bool cancelled)
    {
        Data = data;
        Cancelled = cancelled;
    }

    public object Data { get; }

    public bool Cancelled { get; }

    public static ModalResult Ok<T>(T result) => new(result, false);

    public static ModalResult Cancel() => new(null, true);

    public static ModalResult Cancel<T>(T data) => new(data, true);
}
