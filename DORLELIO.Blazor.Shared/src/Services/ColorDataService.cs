/*
 * Loads colour definitions from the "Colors" configuration section once, then on each request maps
 * them to new view models and gives each a luminance and a contrasting font colour through
 * CalculateViewModelColors. Because mapping builds fresh objects every time, theming never alters
 * the stored list.
 */
using Microsoft.Extensions.Logging;
using DORLELIO.Blazor.Shared.Interfaces;
using Telerik.DataSource;
using Telerik.DataSource.Extensions;
using DORLELIO.Shared.Core.Models;
using DORLELIO.Blazor.Shared.Models;
using AntDesign;
using DORLELIO.Shared.Core.Enums;
using DORLELIO.Shared.Core.Helpers;
using MapsterMapper;
using Microsoft.Extensions.Configuration;

namespace DORLELIO.Blazor.Shared.Services;

public class ColorDataService : IColorDataService
{
    private IConfiguration configuration;
    private readonly ILogger<ColorDataService> logger;
    private readonly IMapper mapper;
    private const string darkColor = "00305e";
    private const string lightColor = "ffffff";
    List<ColorDTO> avaliableColors;

    public ColorDataService(IConfiguration configuration,
                                IMapper mapper,
                               ILogger<ColorDataService> logger)
    {
        this.configuration = configuration;
        this.mapper = mapper;
        this.logger = logger;
        // A missing or unbindable section yields an empty list, so later lookups find nothing
        // instead of failing.
        this.avaliableColors = configuration.GetSection("Colors")?.Get<List<ColorDTO>>() ?? new List<ColorDTO>();
    }

    public ColorViewModel GetThemeForBackBackgroundColor(string backgroundColor)
    {
        // Matching is an exact string comparison, so "FFFFFF" does not find an entry stored as
        // "ffffff"; with no match, a default view model is themed instead.
        var cvm = mapper.Map<List<ColorViewModel>>(avaliableColors)
            .Where(x => x.BackgroundColor == backgroundColor)
            .FirstOrDefault() ?? new();
        return (CalculateViewModelColors(cvm));
    }


    public IEnumerable<ColorViewModel> Read()
    {
        IEnumerable<ColorViewModel> colors = null;
        try
        {
            colors = mapper.Map<List<ColorViewModel>>(avaliableColors);
            colors.ForEach(x => CalculateViewModelColors(x));
        }
        catch (Exception e)
        {

            logger.LogError(e, "ReadAsync()");
        }
        // Stays null when mapping or theming threw; the error is only logged.
        return colors;

    }



    private ColorViewModel CalculateViewModelColors(ColorViewModel cvm)
    {
        cvm.Luminance = CalculateLuminance(cvm.BackgroundColor);
        // Backgrounds with luminance 0.5 or more get the dark font colour, and darker ones get
        // white.
        if (cvm.Luminance >= 0.5)
        {
            cvm.ViewFontColor = darkColor;
        }
        else
        {
            cvm.ViewFontColor = lightColor;
        }
        return cvm;
    }
}
