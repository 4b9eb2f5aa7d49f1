/// <summary>
/// A self-contained part of a page (a game, a button, a control) that a browser lays out.
/// </summary>
public interface Pagelet {
	string GetName();
	float GetWidth();
	float GetHeight();
	float GetAspectRatio();
	/// <summary>
	/// The browser sets the size; a pagelet asks for a change through PageletListener.
	/// </summary>
	void SetMaximized(bool maximized);
	void Suspend();
	void Resume();
	void Stop();
}
