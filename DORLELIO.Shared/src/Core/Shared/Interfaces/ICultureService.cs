/*
 * Supplies the CultureInfo that callers should treat as the current one.
 */
using System.Globalization;

namespace DORLELIO.Shared.Core.Shared.Interfaces;

public interface ICultureService
{
    CultureInfo GetCurrentCulture();
}
