/*
 * Lets a type expose the list of template fields that read their values from a T.
 */
namespace DORLELIO.Shared.Core.Interfaces.Templates;
public interface ITemplateable<T>
{
    List<ITemplateField<T>> GetTemplateFields();
}
