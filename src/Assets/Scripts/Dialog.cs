/// <summary>
/// Anything shown as a dialog must be able to report its aspect ratio.
/// </summary>
public interface Dialog
{
	float GetAspectRatio();
}
