/*
 * Holds a story's title, author, start page id and generic body and mind death page ids, and
 * indexes its pages by id in a dictionary.
 */
using System.Collections.Generic;

/**
 * Represents a story, using a graph of Pages.
 */
public class Story {
	protected string title;

	protected string author;

	protected Dictionary<string, Page> pageDictionary;

	protected string startPageId;

	protected string genericBodyDeathPageId;
	protected string genericMindDeathPageId;

	public Story() {
		pageDictionary = new Dictionary<string, Page>();
	}

	public string GetTitle() {
		return title;
	}

	public void SetTitle(string title) {
		this.title = title;
	}

	public string GetAuthor() {
		return author;
	}

	public void SetAuthor(string author) {
		this.author = author;
	}

	public string GetStartPageId() {
		return startPageId;
	}

	public void SetStartPageId(string startPageId) {
		this.startPageId = startPageId;
	}

	/// <summary>
	/// Dictionary.Add throws on a duplicate id, so each page id can be added only once. The key is
	/// read when the page is added, so a later SetId on the page does not re-key it.
	/// </summary>
	public void AddPage(Page page) {
		pageDictionary.Add(page.GetId(), page);
	}

	/// <summary>
	/// The indexer throws KeyNotFoundException for an unknown id rather than returning null.
	/// </summary>
	public virtual Page GetPage(string pageId) {
		return pageDictionary[pageId];
	}

	public string GetGenericBodyDeathPageId() {
		return genericBodyDeathPageId;
	}

	public void SetGenericBodyDeathPageId(string genericBodyDeathPageId) {
		this.genericBodyDeathPageId = genericBodyDeathPageId;
	}
	
	public string GetGenericMindDeathPageId() {
		return genericMindDeathPageId;
	}

	public void SetGenericMindDeathPageId(string genericMindDeathPageId) {
		this.genericMindDeathPageId = genericMindDeathPageId;
	}
}
