/*
 * Holds display text, value and color for a calendar resource; Identifier defaults to "test".
 */
namespace DORLELIO.Blazor.Shared.Models;

public class CalendarResource
{
	public string Text { get; set; } = "";
	public string Value { get; set; } = "";
	public string Color { get; set; } = "";

	public string Identifier { get; set; } = "test";
}
