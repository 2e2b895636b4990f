/*
 * Shows the colour themes from the colour data service in a Blazored modal, giving each a readable
 * text colour and an optional border based on luminance, and marks the entry matching the
 * SelectedColor parameter. Closing hands back a one-element list through the cascading modal
 * instance: the selected colour on save, null on cancel, or an empty ColorViewModel on reset.
 */
using Blazored.Modal;
using Blazored.Modal.Services;
using MapsterMapper;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Web;
using DORLELIO.Blazor.Shared.Interfaces;
using DORLELIO.Blazor.Shared.Models;
using DORLELIO.Shared.Core.Helpers;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;

namespace DORLELIO.Blazor.Shared.Modals
{
    public partial class ColorThemePicker : ComponentBase
    {

        private const string darkColor = "#00305e";
        private const string lightColor = "#ffffff";

        private bool showLoader;

        private List<ColorViewModel> colors = new();
        private string selectedClass = "";

        private const float backgroundSize = 8f;
        private const float foregroundSize = 4f;

        private const float smallScreenFactor = 1.6f;
        private const float verySmallScreenFactor = 2.5f;

        /// <summary>
        /// adding number seperator for numbers with default settings 
        /// There is a problem values has a comma "," instead of a dot as decimal 
        /// </summary>
        private NumberFormatInfo nfi = new System.Globalization.CultureInfo("en-US", false).NumberFormat;



        [Inject]
        private IMapper mapper { get; set; }

        [CascadingParameter]
        public BlazoredModalInstance ModalInstance { get; set; }

        [Parameter]
        public ColorViewModel SelectedColor { get; set; }

        [Inject]
        private IColorDataService colorDataService { get; set; }

        protected override void OnInitialized()
        {

            // Forces a dot as the decimal separator on nfi.
            nfi.NumberDecimalSeparator = ".";

            showLoader = true;

            // LoadData runs synchronously here, so the list is filled before the first render.
            LoadData();

            showLoader = false;

        }

        private void LoadData()
        {
            var vms = colorDataService.Read();

            foreach (var viewModel in vms)
            {
                // font color
                var luminanceFont = TextHelper.CalculateLuminance(viewModel.ForegroundColor);
                viewModel.Luminance = TextHelper.CalculateLuminance(viewModel.BackgroundColor);

                // A foreground luminance of 0.7 gives darkColor text, while 0.3 gives lightColor;
                // exactly 0.5 counts as dark.
                if (luminanceFont >= 0.5)
                {
                    // dark font color
                    viewModel.ViewFontColor = darkColor;
                }
                else
                {
                    // light font color
                    viewModel.ViewFontColor = lightColor;
                }

                // The test is strict, so 0.9 itself gets no border, and an existing border value
                // is never cleared.
                if (viewModel.Luminance > 0.9)
                {
                    // add border if the background color is very close to white
                    viewModel.BackgroundColorBorder = "border:1px solid #00305e;";
                }
            }

            colors = vms.ToList();

            // SelectedColor must be non-null here, because SetSelected reads its BackgroundColor.
            SetSelected(SelectedColor);
        }


        private async Task OnClose(bool save)
        {
            var ret = new List<ColorViewModel>();
            ret.Add(SelectedColor);
            if (save)
            {
                await ModalInstance.CloseAsync(ModalResult.Ok(ret));
            }
            else
            {
                // Cancelling still returns Ok, but with null data, so callers tell cancel from
                // save by checking for null.
                await ModalInstance.CloseAsync(ModalResult.Ok<List<ColorViewModel>>(null));
            }
        }

        private async Task ResetColor()
        {
            // Reset returns a list holding a fresh ColorViewModel, so callers can tell it apart
            // from the null list that cancel returns.
            await ModalInstance.CloseAsync(ModalResult.Ok(new List<ColorViewModel>() { new ColorViewModel() }));
        }

        private void SetSelected(ColorViewModel selectedColor)
        {
            SelectedColor = selectedColor;

            foreach (var color in colors)
            {
                color.IsSelected = false;
                // Matching is by exact, case-sensitive string equality on BackgroundColor, so
                // several entries with the same background are all marked selected.
                if (color.BackgroundColor == selectedColor.BackgroundColor)
                {
                    color.IsSelected = true;
                }
            }
        }

    }
}
