/// <summary>
/// Is told when a pagelet asks to be maximized or minimized.
/// </summary>
public interface PageletListener {
	/// <summary>
	/// The pagelet passes itself, so one listener can serve several pagelets.
	/// </summary>
	void RequestMaximize(Pagelet pagelet);
	void RequestMinimize(Pagelet pagelet);
}
