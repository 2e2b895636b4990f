using DORLELIO.Shared.Core.Extensions;

namespace DORLELIO.Shared.Core.DTOs.Shared
{
    /// <summary>
    /// Lets any value be wrapped fluently, for example hotel.ToDORLELIOSuccess().
    /// </summary>
    public static class ObjectDORLELIOResultExtensions
    {
        /// <summary>
        /// Extension: Erzeugung eines typisierten DORLELIO-Ergebnisses nach erfolgreicher Bearbeitung 
        /// </summary>
        /// <typeparam name="T">Typ der Antwort</typeparam>
        /// <param name="obj">die Instanz mit dem akzeptierten Wert</param>
        /// <returns>DORLELIOResult vom Typ T des Wertes der Instanz</returns>
        public static DORLELIOResult<T> ToDORLELIOSuccess<T>(this T? obj)
        {
            // Goes through the same factory, so the success is logged as well.
            return DORLELIOResult.Success(obj);
        }
    }
}
