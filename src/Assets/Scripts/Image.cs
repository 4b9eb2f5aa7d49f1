public class Image : Element {
	public string src;
	public float width;
	public bool widthPercent;	// stored as width is either absolute or in percent (0->1)
	public ElementStyle style;
	
	public Image() : base() {
		
	}
}
