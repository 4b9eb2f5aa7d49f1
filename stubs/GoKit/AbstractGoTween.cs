// GoKit replacement (small working stand-in for the GoKit tween library): what tweens and chains share.
// A played tween is stepped by Go every frame until it completes or is destroyed.
public abstract class AbstractGoTween
{
	public int id { get; set; }
	public bool autoRemoveOnComplete { get; set; } = true;
	public bool isComplete { get; protected set; }
	public bool isDestroyed { get; protected set; }

	public virtual void play()
	{
		Go.addTween(this);
	}

	public virtual void destroy()
	{
		isDestroyed = true;
		Go.removeTween(this);
	}

	// Advances the tween by the given seconds; true once it has completed.
	public abstract bool update(float deltaTime);
}
