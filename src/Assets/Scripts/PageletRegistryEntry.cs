/// <summary>
/// Pagelet registry entry. For storing all the data specific to a pagelet's display.
/// </summary>
public class PageletRegistryEntry {
	public Pagelet pagelet;
	public FContainer homeContainer;
	public float x;
	public float y;
	public float scale;
	
	public PageletRegistryEntry (Pagelet pagelet, FContainer homeContainer, float x, float y, float scale) {
		this.pagelet = pagelet;
		this.homeContainer = homeContainer;
		this.x = x;
		this.y = y;
		this.scale = scale;
	}

}
