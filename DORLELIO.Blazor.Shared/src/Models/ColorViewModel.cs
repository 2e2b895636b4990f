/*
 * Holds a background and foreground color pair with luminance and a selection flag, plus font and
 * border colors that default to empty strings.
 */
using Microsoft.AspNetCore.Components;

namespace DORLELIO.Blazor.Shared.Models;

public class ColorViewModel
{
    public string BackgroundColor { get; set; }
    public string ForegroundColor { get; set; }
    public float Luminance { get; set; }
    public bool IsSelected { get; set; }
	public string ViewFontColor { get; set; } = "";
	public string BackgroundColorBorder { get; set; } = "";

}
