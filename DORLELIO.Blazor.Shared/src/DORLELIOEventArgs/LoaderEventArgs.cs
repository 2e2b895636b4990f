/*
 * Carries a flag to show or hide a loader, with optional text.
 */
namespace DORLELIO.Blazor.Shared.DORLELIOEventArgs;

public class LoaderEventArgs
{
	public string Text { get; set; } = "";

	public LoaderEventArgs(bool show, string text = "")
	{
		Show = show;
		Text = text;
	}

	public bool Show { get; set; }
}
