/*
 * Holds left and right background strings and an element list that the constructor creates empty.
 */
using System.Collections.Generic;

public class BrowserDocument {
	public string leftBackground;
	public string rightBackground;
	public List<Element> elementList;
	
	public BrowserDocument() {
		elementList = new List<Element>();
	}
}
