/*
 * Declares a generic client addressed by a controller name and an optional endpoint, with get,
 * post, put and delete calls. These calls return a DTO of type T, a list of them, or nothing, and
 * T must have a parameterless constructor.
 */
namespace DORLELIO.Shared.Core.Shared.Interfaces;

public interface IApiClient
{
    Task<List<T>?> GetForAsync<T>(string controller, string? endpoint = null, string? cultureCode = null) where T : new();
    /// <summary>
    /// Here loadReferences defaults to false, while GetByIdAsync defaults it to true. The skip and
    /// take parameters are nullable, so callers that pass neither request no paging bounds.
    /// </summary>
    Task<List<T>?> GetAsync<T>(string controller, string? endpoint = null, int? skip = null, int? take = null, bool loadReferences = false, string? cultureCode = null) where T : new();
    /// <summary>
    /// Besides loadReferences defaulting to true, this method has a fromCache flag, which defaults
    /// to false. The entity id is typed as object, so any key type can be passed.
    /// </summary>
    Task<T?> GetByIdAsync<T>(object entityId, string controller, string? endpoint = null, bool loadReferences = true, string? cultureCode = null, bool fromCache = false) where T : new();

    /// <summary>
    /// Both PostAsync overloads return a nullable T, so a null result must be checked.
    /// </summary>
    Task<T?> PostAsync<T>(object? entityDTO, string controller, string? endpoint = null, string? cultureCode = null, CancellationToken? cancellationToken = null) where T : new();
    Task<List<T>?> PostForAsync<T>(object? entityDTO, string controller, string? endpoint = null, string? cultureCode = null, CancellationToken? cancellationToken = null) where T : new();

    Task<T?> PutAsync<T>(object entityId, object? entityDTO, string controller, string? endpoint = null, string? cultureCode = null) where T : new();
    Task<List<T>?> PutForAsync<T>(object? entityDTO, string controller, string? endpoint = null, string? cultureCode = null) where T : new();

    /// <summary>
    /// Delete returns a bare Task with no result, so the caller gets no entity back.
    /// </summary>
    Task DeleteAsync(object entityId, string controller, string? endpoint = null);
    /// <summary>
    /// This overload differs from the first PostAsync only by the bool placed before endpoint. A
    /// call such as PostAsync&lt;T&gt;(dto, "x", true) therefore binds here.
    /// </summary>
    Task<T?> PostAsync<T>(object? entityDTO, string controller,bool loadReference, string? endpoint = null, string? cultureCode = null, CancellationToken? cancellationToken = null) where T : new();
}
