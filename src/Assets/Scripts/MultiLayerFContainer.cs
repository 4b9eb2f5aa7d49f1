using System;
using System.Collections.Generic;

/// <summary>
/// Browser pagelets will need the ability to have multiple layers (e.g. in general, one for the depth of backgrounds, another
/// one for the view to be in front and shield the background, and finally another one with the controls to be in the foreground).
/// 
/// This class provides an encapsulation for 1 to many layers.
/// 
/// The easiest way to instance this portemanteau class is to pass the names of the layers that will be created as parameter given
/// to the constructor.
/// 
/// Once created, this class will react just like a normal FContainer, where any call to AddChild or AddChildAtIndex will add the child
/// node to the default layer.
/// 
/// Use AddChild(FNode node, String layerName) or AddChildToIndex(FNode node, int index, String layerName) to specify which layer 
/// the node should be added to.
/// </summary>
public class MultiLayerFContainer : FContainer{
	
	protected Dictionary<string, FContainer> _layerDictionary;
	
	/// <summary>
	/// Creates an instance of MultiLayerFContainer based on the layer names passed as parameter.
	/// 
	/// Regardless of how many layers are created, MultiLayerFContainer itself will always create an FContainer that will act as root for
	/// all others. Because of this, we'll always make at least one call to base() and we have to construct the layers this way.
	/// </summary>
	/// <param name="layerNames">Names of the layers to be created, as a list of String objects.</param>
	public MultiLayerFContainer(params object[] layerNames) : base() {
		_layerDictionary = new Dictionary<string, FContainer>();
		
		foreach (string name in layerNames) {
			FContainer container = new FContainer();
			// The layer is attached before it is registered, so a duplicate name throws after an
			// unregistered layer has already been added as a child.
			this.AddChild(container);
			_layerDictionary.Add(name, container);
		}
	}
	
	public void AddLayer(string layerName) {
		FContainer container = new FContainer();
		this.AddChild(container);
		_layerDictionary.Add(layerName, container);
	}

    /// <summary>
    /// This counts nodes inside the layers, not the layers themselves. Layers holding 2 and 3 nodes
    /// give 5, and nodes added straight to this container are not counted.
    /// </summary>
    public override int GetChildCount() {
        int result = 0;
        Dictionary<string, FContainer>.ValueCollection setOfContainers = _layerDictionary.Values;
        foreach (FContainer container in setOfContainers) {
            result += container.GetChildCount();
        }
        return result;
    }
	
	/// <summary>
	/// Adds the specified node to the specified layer.
	/// </summary>
	/// <param name="node">the node to add the layer to</param>
	/// <param name="layerName">The name of the layer the node is to be added to.</param>
	public void AddChild(FNode node, string layerName) {
		FContainer container = null;
		// An unknown layer name leaves the node unadded without any error.
		_layerDictionary.TryGetValue(layerName, out container);
		if (container != null) {
			container.AddChild(node);
		}
	}
			
	/// <summary>
	/// Adds the specified node to the specified layer at the specified index.
	/// </summary>
	/// <param name="node">the node to add the layer to</param>
	/// <param name="index">the index where to add the child node (base 0)</param>
	/// <param name="layerName">The name of the layer the node is to be added to.</param>
	public void AddChildAtIndex(FNode node, int index, string layerName) {
		FContainer container = null;
		_layerDictionary.TryGetValue(layerName, out container);
		if (container != null) {
			// The index is relative to the chosen layer's own children.
			container.AddChildAtIndex(node, index);
		}
	}

	public bool Contains(FNode node) {
		bool result = false;
		// Only direct children of a layer count. Deeper nodes, or nodes added straight to this
		// container, return false.
		if (node.container != null) {
			Dictionary<string, FContainer>.ValueCollection setOfContainers = _layerDictionary.Values;
			foreach (FContainer container in setOfContainers) {
				if (container == node.container) {
					result = true;
					break;
				}
			}
		}

		return result;
	}

}
