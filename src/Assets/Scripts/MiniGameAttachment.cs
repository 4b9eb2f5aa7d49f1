/*
 * Holds what is needed to launch a mini-game: a class name, page ids for the win and loss
 * outcomes, and a string-to-string config map. Every constructor leaves the map created and empty,
 * the three-argument one by chaining to the default.
 */
using System.Collections.Generic;

/**
 * This class represents a MiniGame attached to a page text node.
 */
public class MiniGameAttachment {
	protected string miniGameClassname;
	protected string winPageId;
	protected string losePageId;
	protected Dictionary<string, string> config;
	
	public MiniGameAttachment() {
		config = new Dictionary<string, string>();
	}
	
	public MiniGameAttachment(string miniGameClassname, string winPageId, string losePageId) : this() {
		this.miniGameClassname = miniGameClassname;
		this.winPageId = winPageId;
		this.losePageId = losePageId;
	}
	
	public string getMiniGameClassname() {
		return miniGameClassname;
	}
	
	public void setMiniGameClassname(string miniGameClassname) {
		this.miniGameClassname = miniGameClassname;
	}
	
	public string getWinPageId() {
		return winPageId;
	}
	
	public void setWinPageId(string winPageId) {
		this.winPageId = winPageId;
	}
	
	public string getLosePageId() {
		return losePageId;
	}
	
	public void setLosePageId(string losePageId) {
		this.losePageId = losePageId;
	}
	
	public void setConfigParameter(string name, string value) {
		// Dictionary.Add throws ArgumentException when the name is already present, so each
		// parameter can be set only once.
		config.Add(name, value);
	}
	
	public Dictionary<string, string> getConfigParameters() {
		return config;
	}
}
