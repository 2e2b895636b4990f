/*
 * Holds a grid's width and height as strings and its row height as an integer.
 */
namespace DORLELIO.Blazor.Shared.Models;

public class GridDimensions
{
    public string GridWidth { get; set; }
    public string GridHeight { get; set; }
    public int GridRowHeight { get; set; }
}
