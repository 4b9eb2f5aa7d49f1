/*
 * Maps each pagelet's name to its display entry, which holds the pagelet, its home container, its
 * position and its scale. Entries are keyed by the name the pagelet reports when it is added or
 * updated. Bulk methods walk every entry to stop, suspend or resume its pagelet.
 */
using System;
using System.Collections.Generic;

/// <summary>
/// Pagelet registry.
/// Manages all the references from virtual name to object. This allows page elements to be destroyed & recreated on the fly.
/// </summary>
public class PageletRegistry {
	
	protected Dictionary<String, PageletRegistryEntry> pageletDictionary;
	
	public PageletRegistry() {
		pageletDictionary = new Dictionary<String, PageletRegistryEntry>();
	}
	
	public void AddEntry(Pagelet pagelet, FContainer homeContainer, float x, float y, float scale) {
		// Dictionary.Add throws ArgumentException if an entry with this name already exists.
		pageletDictionary.Add(pagelet.GetName(), new PageletRegistryEntry(pagelet, homeContainer, x, y, scale));
	}
	
	public PageletRegistryEntry GetEntry(string name) {
		PageletRegistryEntry entry = null;
		// Returns null when the name is not registered.
		pageletDictionary.TryGetValue(name, out entry);
		return entry;
	}
	
	/// <summary>
	/// Does nothing when no entry has this pagelet's name, so it never creates an entry.
	/// </summary>
	public void UpdateEntry(Pagelet pagelet, FContainer homeContainer, float x, float y, float scale) {
		PageletRegistryEntry entry = GetEntry(pagelet.GetName());
		if(entry != null) {
			entry.pagelet = pagelet;
			entry.homeContainer = homeContainer;
			entry.x = x;
			entry.y = y;
			entry.scale = scale;
		}
	}
	
	public void RemoveEntry(string name) {
		pageletDictionary.Remove(name);
	}
	
	/// <summary>
	/// Stops every registered pagelet and then empties the registry. Calling Clear alone drops the
	/// entries without calling Stop.
	/// </summary>
	public void StopAndClear() {
		Dictionary<String, PageletRegistryEntry>.ValueCollection values = pageletDictionary.Values;
		foreach (PageletRegistryEntry entry in values) {
			entry.pagelet.Stop();
		}
		
		Clear();
	}
	
	public void Clear() {
		pageletDictionary.Clear();
	}
	
	public void SuspendAll() {
		Dictionary<String, PageletRegistryEntry>.ValueCollection values = pageletDictionary.Values;
		foreach (PageletRegistryEntry entry in values) {
			entry.pagelet.Suspend();
		}
	}
	
	public void ResumeAll() {
		Dictionary<String, PageletRegistryEntry>.ValueCollection values = pageletDictionary.Values;
		foreach (PageletRegistryEntry entry in values) {
			entry.pagelet.Resume();
		}
	}
}
