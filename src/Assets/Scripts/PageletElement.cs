using System.Collections.Generic;

public class PageletElement : Element {
	public string name;
	public string classname;
	public float width;
	public bool widthPercent;	// stored as width is either absolute or in percent (0->1)
	public ElementStyle style;
	public List<string> configParameterNames;
	public List<string> configParameterValues;
	
	public PageletElement() : base() {
		configParameterNames = new List<string>();
		configParameterValues = new List<string>();
	}
}
