/*
 * Request object for generating EPL rates, with no base class.
 */
namespace DORLELIO.Shared.Core.DTOs.EventmanagerModule.EventPricelists.Requests;

public class GenerateEPLRatesRequest
{
}
