namespace DORLELIO.WebAPI.Services.DATEV.Core.Models
{
    /// <summary>
    /// One problem reported in a DATEV service response (BaseResponse.Errors).
    /// </summary>
    public class ProblemDefinition
    {
    }
}
