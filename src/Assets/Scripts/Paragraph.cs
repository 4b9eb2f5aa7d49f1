/*
 * Element subclass holding a word list, which the constructor creates empty.
 */
using System.Collections.Generic;

public class Paragraph : Element {
	public List<Word> wordList;
	
	public Paragraph() : base() {
		wordList = new List<Word>();
	}

}
