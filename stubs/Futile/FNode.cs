// Futile replacement (small working stand-in for the Futile 2D framework): the node of the display
// tree. Position, scale, rotation (degrees, clockwise as in Futile), alpha and visibility are real and
// are used for LocalToGlobal and GlobalToLocal; nothing is drawn (no renderer is rebuilt).
using System;
using UnityEngine;

public class FNode
{
	protected float _x;
	protected float _y;
	protected float _scaleX = 1f;
	protected float _scaleY = 1f;
	protected float _rotation;
	protected float _alpha = 1f;
	protected bool _isVisible = true;
	protected FContainer _container;
	protected FStage _stage;
	internal int _depth;

	public FNode()
	{
	}

	public float x { get { return _x; } set { _x = value; } }
	public float y { get { return _y; } set { _y = value; } }
	public float scaleX { get { return _scaleX; } set { _scaleX = value; } }
	public float scaleY { get { return _scaleY; } set { _scaleY = value; } }
	public float scale { get { return _scaleX; } set { _scaleX = value; _scaleY = value; } }
	public float rotation { get { return _rotation; } set { _rotation = value; } }
	public virtual float alpha { get { return _alpha; } set { _alpha = Math.Max(0f, Math.Min(1f, value)); } }
	public bool isVisible { get { return _isVisible; } set { _isVisible = value; } }
	public FContainer container { get { return _container; } }
	public FStage stage { get { return _stage; } }

	// The order in which the node was last drawn: a higher value is on top.
	public virtual int touchPriority { get { return _depth; } }

	internal void SetContainer(FContainer newContainer)
	{
		_container = newContainer;
	}

	public virtual void HandleAddedToStage()
	{
		_stage = Futile.stage;
	}

	public virtual void HandleRemovedFromStage()
	{
		_stage = null;
	}

	public void RemoveFromContainer()
	{
		if (_container != null) {
			_container.RemoveChild(this);
		}
	}

	public bool IsAncestryVisible()
	{
		for (FNode node = this; node != null; node = node._container) {
			if (!node._isVisible) {
				return false;
			}
		}
		return true;
	}

	// The product of this node's alpha and its ancestors'.
	public float GetConcatenatedAlpha()
	{
		float result = 1f;
		for (FNode node = this; node != null; node = node._container) {
			result *= node._alpha;
		}
		return result;
	}

	// From this node's space to its container's.
	protected Vector2 LocalToParent(Vector2 point)
	{
		float sx = point.x * _scaleX;
		float sy = point.y * _scaleY;
		double radians = -_rotation * Math.PI / 180.0;
		float cos = (float) Math.Cos(radians);
		float sin = (float) Math.Sin(radians);
		return new Vector2(_x + sx * cos - sy * sin, _y + sx * sin + sy * cos);
	}

	protected Vector2 ParentToLocal(Vector2 point)
	{
		float dx = point.x - _x;
		float dy = point.y - _y;
		double radians = _rotation * Math.PI / 180.0;
		float cos = (float) Math.Cos(radians);
		float sin = (float) Math.Sin(radians);
		float rx = dx * cos - dy * sin;
		float ry = dx * sin + dy * cos;
		return new Vector2(_scaleX == 0 ? 0 : rx / _scaleX, _scaleY == 0 ? 0 : ry / _scaleY);
	}

	public Vector2 LocalToGlobal(Vector2 localVector)
	{
		Vector2 point = localVector;
		for (FNode node = this; node != null; node = node._container) {
			point = node.LocalToParent(point);
		}
		return point;
	}

	public Vector2 GlobalToLocal(Vector2 globalVector)
	{
		if (_container == null) {
			return ParentToLocal(globalVector);
		}
		return ParentToLocal(_container.GlobalToLocal(globalVector));
	}
}
