/*
 * Provides color view models and picks the theme that matches a given background color.
 */
using DORLELIO.Blazor.Shared.Models;
using System.Collections.Generic;

namespace DORLELIO.Blazor.Shared.Interfaces
{
    public interface IColorDataService
    {
        IEnumerable<ColorViewModel> Read();
        public ColorViewModel GetThemeForBackBackgroundColor(string backgroundColor);
    }
}
