// Futile replacement (small working stand-in for the Futile 2D framework): a node holding child nodes,
// drawn in order (a later child is on top). Children learn when they join or leave the stage.
using System.Collections.Generic;

/// <summary>
/// Keeps children in an ordered list, a later one above an earlier one, and passes joining and
/// leaving the stage down to them; unlike Futile's FContainer, nothing is rebuilt for rendering.
/// </summary>
public class FContainer : FNode
{
	protected List<FNode> _childNodes = new List<FNode>();

	public FContainer() : base()
	{
	}

	public void AddChild(FNode node)
	{
		AddChildAtIndex(node, _childNodes.Count);
	}

	public void AddChildAtIndex(FNode node, int newIndex)
	{
		if (node.container == this) {
			_childNodes.Remove(node);
		} else if (node.container != null) {
			node.container.RemoveChild(node);
		}
		if (newIndex > _childNodes.Count) {
			newIndex = _childNodes.Count;
		}
		if (newIndex < 0) {
			newIndex = 0;
		}
		bool wasOnStage = node.stage != null;
		_childNodes.Insert(newIndex, node);
		node.SetContainer(this);
		if (_stage != null && !wasOnStage) {
			node.HandleAddedToStage();
		}
	}

	public void RemoveChild(FNode node)
	{
		if (node.container != this) {
			return;
		}
		_childNodes.Remove(node);
		node.SetContainer(null);
		if (node.stage != null) {
			node.HandleRemovedFromStage();
		}
	}

	public void RemoveAllChildren()
	{
		foreach (FNode node in _childNodes.ToArray()) {
			RemoveChild(node);
		}
	}

	public FNode GetChildAt(int index)
	{
		return _childNodes[index];
	}

	public virtual int GetChildCount()
	{
		return _childNodes.Count;
	}

	public override void HandleAddedToStage()
	{
		base.HandleAddedToStage();
		foreach (FNode node in _childNodes.ToArray()) {
			if (node.container == this && node.stage == null) {
				node.HandleAddedToStage();
			}
		}
	}

	public override void HandleRemovedFromStage()
	{
		base.HandleRemovedFromStage();
		foreach (FNode node in _childNodes.ToArray()) {
			if (node.container == this && node.stage != null) {
				node.HandleRemovedFromStage();
			}
		}
	}

	internal void CollectInDrawOrder(List<FNode> nodes)
	{
		foreach (FNode node in _childNodes) {
			nodes.Add(node);
			if (node is FContainer) {
				((FContainer) node).CollectInDrawOrder(nodes);
			}
		}
	}
}
