using UnityEngine;

/**
 * This is the superclass for all screens in the game.
 */
public abstract class BaseScreen : FContainer
{
	protected FContainer baseLayer;
	protected FContainer particleLayer;
	
	public abstract void GoToPage (string pageId);
	
	public abstract void SetPage (string pageId);
	
	public abstract void TurnToPage (string pageId);
		
	public BaseScreen () : base ()
	{
		// ** create the base layer
		baseLayer = new FContainer();
		AddChild(baseLayer);
		
		// ** create the particle layer (sits above base layer)
		particleLayer = new FContainer();
		AddChild(particleLayer);
		// Each screen adds the same shared manager instances to its own particle layer.
		particleLayer.AddChild(SparkManager.INSTANCE);
		particleLayer.AddChild(SmokeManager.INSTANCE);
		particleLayer.AddChild(RainManager.INSTANCE);
		particleLayer.AddChild(AshManager.INSTANCE);
		particleLayer.AddChild(InventoryItemAddedAnimationEffectManager.INSTANCE);
	}
	
	public override void HandleAddedToStage ()
	{
		// Subscribed only while on stage and removed again below, so an off-stage screen gets no
		// updates or resizes.
		Futile.instance.SignalUpdate += HandleUpdate;
		Futile.screen.SignalResize += HandleResize;
		
		base.HandleAddedToStage();
	}

	public override void HandleRemovedFromStage ()
	{
		Futile.instance.SignalUpdate -= HandleUpdate;
		Futile.screen.SignalResize -= HandleResize;
		
		base.HandleRemovedFromStage();
	}
	
	public virtual void Start ()
	{
		// override me!
	}
	
	public virtual void HandleResize (bool wasOrientationChange)
	{
		// this is particularly important to do when resizing here because the FITS now rely on being the correct size when reconstructing their tiles :(
		EighthContinentBehaviour.INSTANCE.HandleResize();
	}

	public virtual void HandleUpdate ()
	{
		SparkManager.INSTANCE.Update(Time.deltaTime);
		// Wind is altered before each Update so this frame's particles move with the new wind.
		SmokeManager.INSTANCE.AlterWind(Time.deltaTime);
		SmokeManager.INSTANCE.Update(Time.deltaTime);
		RainManager.INSTANCE.Update(Time.deltaTime);
		AshManager.INSTANCE.AlterWind(Time.deltaTime);
		AshManager.INSTANCE.Update(Time.deltaTime);
	}

	/**
	 * For when FITS don't deliver the goods making it simpler to arrange everything yourself.
	 */
	public virtual void UpdateLayout ()
	{
		// overwrite me!
	}
}
