/*
 * Turns a small tag-based markup string into a BrowserDocument in two passes. The first pass scans
 * characters with a state value and builds a flat token list: each tag, with its attributes, is
 * one token, each word is one token, and each run of whitespace between them becomes one SPACE
 * token. The second pass walks the tokens, recognises known opening tags, consumes tokens up to
 * the matching close tag and adds elements to the document's element list in source order.
 * Background tags set the document's background names instead of adding an element.
 */
using System.Collections.Generic;
using System.Text;
using UnityEngine;

public class Parser
{
	public const string SPACE = " ";
	
	/// <summary>
	/// Tokenizer states: the kind of the last character seen, which decides whether the next
	/// character extends the current token, flushes it, or first emits a SPACE token.
	/// </summary>
	public const int PARSEABLE_TYPE_NOTHING = -1;
	public const int PARSEABLE_TYPE_WORD = 0; //a chain of word chars without whitespace between
	public const int PARSEABLE_TYPE_TAG = 1; //a tag 
	public const int PARSEABLE_TYPE_WHITESPACE = 2; //one or more whitespace chars without a line return
	
	public Parser ()
	{
	}
	
	public static BrowserDocument ParseElements(string content, string defaultFontName) {
		BrowserDocument returnValue = new BrowserDocument();
		List<string> tokenList = new List<string>();
		
		//First we split it into tags and words so we know what is
		//text and what is pitching text, basically recreating it into tokens
		//separated by whitespace
		StringBuilder wb = new StringBuilder();
		// Starting at NOTHING means a tag at the very start gets no SPACE token before it, while
		// leading whitespace still produces one once a word or tag follows.
		int previousChar = PARSEABLE_TYPE_NOTHING;
		// Example: "<p>Hi  there</p>" yields "<p>", "Hi", " ", "there", "</p>"; the two spaces
		// become one SPACE token, emitted only when 't' arrives, so trailing whitespace never adds
		// a token.
		for (int i = 0; i < content.Length; i++) {
			char ch = content[i];
			bool isWhitespace = (ch == ' ' || ch == '\t' || ch == '\n' || ch == '\r');
			bool isTagOpen = (ch == '<');
			bool isTagClose = (ch == '>');
			
			if (isWhitespace) {
				if (previousChar == PARSEABLE_TYPE_WORD) {
					tokenList.Add(wb.ToString());
					wb.Length = 0;
					previousChar = PARSEABLE_TYPE_WHITESPACE;
				} else if (previousChar == PARSEABLE_TYPE_TAG) {
						// Whitespace inside a tag is kept so that a tag such as <img src='a'>
						// stays one token with its attributes.
						wb.Append(ch);
				} else {
					//defaults to whitespace
					previousChar = PARSEABLE_TYPE_WHITESPACE;
				}
			} else if (isTagOpen) {
				if (previousChar == PARSEABLE_TYPE_WORD) {
					tokenList.Add(wb.ToString());
					wb.Length = 0;
				} else if (previousChar == PARSEABLE_TYPE_WHITESPACE) {
					tokenList.Add(SPACE);
				}
				wb.Append(ch);
				previousChar = PARSEABLE_TYPE_TAG;
			} else if (isTagClose) {
				// A '>' outside a tag is dropped; either way the state resets to NOTHING, so
				// whitespace after a tag is handled like leading whitespace.
				if (previousChar == PARSEABLE_TYPE_TAG) {
					wb.Append(ch);
					tokenList.Add(wb.ToString());
					wb.Length = 0;
				}
				previousChar = PARSEABLE_TYPE_NOTHING;
			} else {
				//All other chars
				if (previousChar == PARSEABLE_TYPE_WHITESPACE) {
					tokenList.Add(SPACE);
				}
				wb.Append(ch);
				// Inside a tag the state stays TAG so only the closing '>' flushes it.
				if (previousChar != PARSEABLE_TYPE_TAG) {
					previousChar = PARSEABLE_TYPE_WORD;
				}
			}
		}
		
		//Now we create objects using the tokens
		int i2 = 0;
		// i2 is shared with the inner loops, so each branch consumes its element's tokens and the
		// outer loop resumes after its close tag; tokens matching no branch, such as stray words,
		// SPACE tokens or unknown tags, are skipped.
		while (i2 < tokenList.Count) {
			string nextWord = tokenList[i2++];
			
			// A bare "<img>" has no trailing space and falls through unrecognised.
			if (nextWord.StartsWith("<img ")) {
				Image img = new Image();
				img.style = ElementStyle.CENTRE; //Default
				img.width = 50.0f; //Default (always set to percent... for now, anyway)
				img.widthPercent = true; //Default to true for now
				//Below it will be set false if the width attribute uses pixels instead of percentage
				char[] tagSplitter = { ' ', '=', '\'', '"', '<', '>' };
				// Example: "<img src='a.png' width='40%'>" splits into "img", "src", "a.png",
				// "width", "40%"; index 0 is the tag name, so pairs start at index 1. An attribute
				// left without a value stops the loop, and a value containing any splitter
				// character is broken apart.
				string[] tagSplitAttributeValue = nextWord.Split(tagSplitter, System.StringSplitOptions.RemoveEmptyEntries);
				bool done = false;
				int tsavIndex = 1;
				while (!done) {
					string nextAttribute = null;
					string nextValue = null;
					if (tagSplitAttributeValue.Length > tsavIndex) {
						nextAttribute = tagSplitAttributeValue[tsavIndex];
						tsavIndex++;
						if (tagSplitAttributeValue.Length > tsavIndex) {
							nextValue = tagSplitAttributeValue[tsavIndex];
							tsavIndex++;
						}
					}
					if (nextAttribute != null && nextValue != null) {
						if ("src".Equals(nextAttribute)) {
							img.src = nextValue;
						} else if ("width".Equals(nextAttribute)) {
							//Support percentage or pixels
							if (nextValue[nextValue.Length - 1] == '%') {
								nextValue = nextValue.Substring(0, nextValue.Length - 1);
								// "40%" gives width 40 as a percentage of the text column and
								// "200" an absolute width; int.Parse takes only whole numbers, so
								// "40.5%" throws a FormatException out of ParseElements.
								int widthInt = int.Parse(nextValue);
								img.width = widthInt;
								img.widthPercent = true;
							} else {
								img.width = int.Parse(nextValue);
								img.widthPercent = false;
							}
						} else if ("style".Equals(nextAttribute)) {
							if ("top_left".Equals(nextValue)) {
								img.style = ElementStyle.TOP_LEFT;
							} else if ("top_right".Equals(nextValue)) {
								img.style = ElementStyle.TOP_RIGHT;
							}
						}
						if (tagSplitAttributeValue.Length == tsavIndex) {
							done = true;
						}
					} else {
						done = true;
					}
				}
				
				//Skip to the end of this tag (Ignore anything inside it for now)
				while (i2 < tokenList.Count) {
					// Tokens before </img> are ignored and the image is added only when </img> is
					// found; without it the rest of the token list is consumed and the image is
					// dropped.
					nextWord = tokenList[i2++];
					if ("</img>".Equals(nextWord)) {
						returnValue.elementList.Add(img);
						break;
					}
				}
			} else if ("<p>".Equals(nextWord)) {
				Paragraph p = new Paragraph();
				// Bold and italic flags are local to this paragraph, so an unclosed <b> does not
				// carry into the next one.
				bool bold = false;
				bool italic = false;
				while (i2 < tokenList.Count) {
					nextWord = tokenList[i2++];
					if ("<b>".Equals(nextWord)) {
						bold = true;
					} else if ("</b>".Equals(nextWord)) {
						bold = false;
					} else if ("<i>".Equals(nextWord)) {
						italic = true;
					} else if ("</i>".Equals(nextWord)) {
						italic = false;
					} else {
						if ("</p>".Equals(nextWord)) {
							returnValue.elementList.Add(p);
							break;
						} else {
							// Every other token, including SPACE tokens and unrecognised tag text,
							// becomes a Word in the current style; SPACE words keep the gaps when
							// the layout joins word texts into a line.
							Word w = new Word();
							w.text = nextWord;
							w.scalingFactor = 1.0f;
							w.SetFont(defaultFontName, bold, italic);
							p.wordList.Add(w);
						}
					}
				}
			} else if ("<br>".Equals(nextWord)) {
				// Break tags have no close tag and add their marker element at once.
				Br br = new Br();
				returnValue.elementList.Add(br);
			} else if ("<cr>".Equals(nextWord)) {
				Cr cr = new Cr();
				returnValue.elementList.Add(cr);
			} else if ("<pbr>".Equals(nextWord)) {
				Pbr pbr = new Pbr();
				returnValue.elementList.Add(pbr);
			} else if ("<h1>".Equals(nextWord)) {
				Heading1 heading1 = new Heading1();
				// Every token up to the close tag becomes a bold Word; <b> and <i> are not
				// interpreted here and stay as word text.
				while (i2 < tokenList.Count) {
					nextWord = tokenList[i2++];
					if ("</h1>".Equals(nextWord)) {
						returnValue.elementList.Add(heading1);
						break;
					} else {
						Word w = new Word();
						w.text = nextWord;
						// Scaling factors 1.3, 1.2 and 1.1 make h1 the largest heading.
						w.scalingFactor = 1.3f;
						w.SetFont(defaultFontName, true, false);
						heading1.wordList.Add(w);
					}
				}
			} else if ("<h2>".Equals(nextWord)) {
				Heading2 heading2 = new Heading2();
				while (i2 < tokenList.Count) {
					nextWord = tokenList[i2++];
					if ("</h2>".Equals(nextWord)) {
						returnValue.elementList.Add(heading2);
						break;
					} else {
						Word w = new Word();
						w.text = nextWord;
						w.scalingFactor = 1.2f;
						w.SetFont(defaultFontName, true, false);
						heading2.wordList.Add(w);
					}
				}
			} else if ("<h3>".Equals(nextWord)) {
				Heading3 heading3 = new Heading3();
				while (i2 < tokenList.Count) {
					nextWord = tokenList[i2++];
					if ("</h3>".Equals(nextWord)) {
						returnValue.elementList.Add(heading3);
						break;
					} else {
						Word w = new Word();
						w.text = nextWord;
						w.scalingFactor = 1.1f;
						w.SetFont(defaultFontName, true, false);
						heading3.wordList.Add(w);
					}
				}
			} else if (nextWord.StartsWith("<background ")) {
				//We only support left and right background currently
				char[] tagSplitter = { ' ', '=', '\'', '"', '<', '>' };
				// Only left and right are read; they are stored on the document rather than as an
				// element, so a later background tag overwrites an earlier one.
				string[] tagSplitAttributeValue = nextWord.Split(tagSplitter, System.StringSplitOptions.RemoveEmptyEntries);
				bool done = false;
				int tsavIndex = 1;
				while (!done) {
					string nextAttribute = null;
					string nextValue = null;
					if (tagSplitAttributeValue.Length > tsavIndex) {
						nextAttribute = tagSplitAttributeValue[tsavIndex];
						tsavIndex++;
						if (tagSplitAttributeValue.Length > tsavIndex) {
							nextValue = tagSplitAttributeValue[tsavIndex];
							tsavIndex++;
						}
					}
					if (nextAttribute != null && nextValue != null) {
						if ("left".Equals(nextAttribute)) {
							returnValue.leftBackground = nextValue;
						} else if ("right".Equals(nextAttribute)) {
							returnValue.rightBackground = nextValue;
						}
						if (tagSplitAttributeValue.Length == tsavIndex) {
							done = true;
						}
					} else {
						done = true;
					}
				}
				//Skip to the end of this tag (Ignore anything inside it for now)
				while (i2 < tokenList.Count) {
					nextWord = tokenList[i2++];
					if ("</background>".Equals(nextWord)) {
						break;
					}
				}
			} else if (nextWord.StartsWith("<pagelet ")) {
				PageletElement pageletElement = new PageletElement();
				pageletElement.style = ElementStyle.CENTRE; //Default
				pageletElement.width = 50.0f; //Default (always set to percent... for now, anyway)
				pageletElement.widthPercent = true; //Default to true for now
				//Below it will be set false if the width attribute uses pixels instead of percentage
				char[] tagSplitter = { ' ', '=', '\'', '"', '<', '>' };
				string[] tagSplitAttributeValue = nextWord.Split(tagSplitter, System.StringSplitOptions.RemoveEmptyEntries);
				bool done = false;
				int tsavIndex = 1;
				while (!done) {
					string nextAttribute = null;
					string nextValue = null;
					if (tagSplitAttributeValue.Length > tsavIndex) {
						nextAttribute = tagSplitAttributeValue[tsavIndex];
						tsavIndex++;
						if (tagSplitAttributeValue.Length > tsavIndex) {
							nextValue = tagSplitAttributeValue[tsavIndex];
							tsavIndex++;
						}
					}
					if (nextAttribute != null && nextValue != null) {
						if ("name".Equals(nextAttribute)) {
							pageletElement.name = nextValue;
						} else if ("classname".Equals(nextAttribute)) {
							pageletElement.classname = nextValue;
						} else if ("width".Equals(nextAttribute)) {
							//Support percentage or pixels
							if (nextValue[nextValue.Length - 1] == '%') {
								nextValue = nextValue.Substring(0, nextValue.Length - 1);
								int widthInt = int.Parse(nextValue);
								pageletElement.width = widthInt;
								pageletElement.widthPercent = true;
							} else {
								pageletElement.width = int.Parse(nextValue);
								pageletElement.widthPercent = false;
							}
						} else if ("style".Equals(nextAttribute)) {
							if ("top_left".Equals(nextValue)) {
								pageletElement.style = ElementStyle.TOP_LEFT;
							} else if ("top_right".Equals(nextValue)) {
								pageletElement.style = ElementStyle.TOP_RIGHT;
							}
						} else {
							// Any other attribute becomes a configuration parameter; names and
							// values sit in two lists at matching indices, which the layout pairs
							// up when creating the pagelet.
							pageletElement.configParameterNames.Add(nextAttribute);
							pageletElement.configParameterValues.Add(nextValue);
						}
						if (tagSplitAttributeValue.Length == tsavIndex) {
							done = true;
						}
					} else {
						done = true;
					}
				}
				
				//Skip to the end of this tag (Ignore anything inside it for now)
				while (i2 < tokenList.Count) {
					nextWord = tokenList[i2++];
					if ("</pagelet>".Equals(nextWord)) {
						returnValue.elementList.Add(pageletElement);
						break;
					}
				}
			}
		}
		
		return returnValue;
	}

}
