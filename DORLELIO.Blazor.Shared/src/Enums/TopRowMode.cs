/*
 * States of a page's top row; the master page bases switch between Master and MasterEdit.
 */
namespace DORLELIO.Blazor.Shared.Enums
{
    public enum TopRowMode
    {
        Master,
        Details,
        Edit,
        MasterEdit,
        MasterImport
    }
}
