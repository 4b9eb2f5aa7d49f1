/*
 * Plays a short effect when an item enters the inventory. A copy of the item's icon arcs from a
 * given screen point to a fixed endpoint, while a faded backpack sprite grows toward that endpoint
 * and then shrinks back. Each call adds two sprites to this shared container and files them under
 * fresh tween ids. The final tween of each sprite carries its id and calls
 * AnimationEffectFinished, which removes that sprite from the container and the dictionary.
 * Several effects can run at once because each call takes new ids.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Timers;



// An animation manager that shows an added inventory item flying into the backpack.
public class InventoryItemAddedAnimationEffectManager : FContainer
{
	// Singleton
	protected InventoryItemAddedAnimationEffectManager(){
		spriteDictionary = new Dictionary<int, FSprite> ();
	}
	
	/// <summary>
	/// The single shared instance, built through the protected constructor.
	/// </summary>
	public static InventoryItemAddedAnimationEffectManager INSTANCE = new InventoryItemAddedAnimationEffectManager();

	
	/// <summary>
	/// Maps a tween id to the sprite that tween animates, so the completion callback can find what
	/// to remove.
	/// </summary>
	protected Dictionary<int, FSprite> spriteDictionary;

	/// <summary>
	/// Counter for those ids; each call increments it twice, so the first call uses 1001 for the
	/// item and 1002 for the backpack.
	/// </summary>
	protected int tweenId = 1000;
	
	public void AddInventoryItemEffect (InventoryItem inventoryItem, float initialX, float initialY, float initialScale)
	{
		FSprite itemSprite;
		
		// I need to to retain a reference to the sprite...
		tweenId++;
		itemSprite = new FSprite( inventoryItem.iconReference );
		
		// The item icon's final scale divides the target size by a fixed 256, while the backpack
		// below divides by its own source height.
		float endScale = UIConstants.ADD_INVENTORY_ITEM_EFFECT_END_SIZE/ 256f;
		float intScale = initialScale;
		float longScale = intScale*1.5f;
		
		itemSprite.x =  initialX;
		itemSprite.y =  initialY;
		itemSprite.scale =  intScale;
		
		AddChild(itemSprite);
		spriteDictionary.Add(tweenId, itemSprite);

		// We're going to animate this into
		// UIConstants.ADD_INVENTORY_ITEM_EFFECT_ENDPOINT.

		float deltaX = UIConstants.ADD_INVENTORY_ITEM_EFFECT_ENDPOINT.x - initialX;
		float deltaY = UIConstants.ADD_INVENTORY_ITEM_EFFECT_ENDPOINT.y - initialY;
		
		// The detour point bends the path. Example: start (100,100) and endpoint (400,400) give
		// xDetour 200 and yDetour 50, so the icon first moves away from the target vertically
		// while growing to 1.5 times its scale, then travels to the endpoint in 0.5 s.
		float xDetour = initialX + deltaX/3f;
		float yDetour = initialY - deltaY/6f;

		// Horizontal position.
		GoTweenConfig xPositionTweenConfig = new GoTweenConfig();
		xPositionTweenConfig.floatProp( "x",  xDetour, false);
		xPositionTweenConfig.setEaseType(GoEaseType.Linear);
		
		GoTween horTween = new GoTween( itemSprite,
		                              0.25f,
		                              xPositionTweenConfig
		                              );
		
		GoTweenConfig xPositionTweenConfig2 = new GoTweenConfig();
		xPositionTweenConfig2.floatProp( "x",  UIConstants.ADD_INVENTORY_ITEM_EFFECT_ENDPOINT.x, false);
		xPositionTweenConfig2.setEaseType(GoEaseType.Linear);
		
		GoTween horTween2 = new GoTween( itemSprite,
		                               0.50f,
		                               xPositionTweenConfig2
		                               );
		
		// The x chain and the y/scale chain run at the same time on different properties, both
		// lasting 0.75 s.
		GoTweenChain chain = new GoTweenChain();
		chain.append(horTween); // Chain the tweens.
		chain.append(horTween2); // Chain the tweens.
		chain.autoRemoveOnComplete = true; // Removes itself.
		chain.play();
		
		// Scale and vertical position.
		GoTweenConfig verPositionTweenConfig = new GoTweenConfig();
		verPositionTweenConfig.floatProp( "y", yDetour, false);
		verPositionTweenConfig.floatProp( "scale", longScale, false);
		verPositionTweenConfig.setEaseType(GoEaseType.QuadOut);
		
		GoTween verTween = new GoTween( itemSprite,
		                               0.25f,
		                               verPositionTweenConfig
		                               );
		
		GoTweenConfig verPositionTweenConfig2 = new GoTweenConfig();
		verPositionTweenConfig2.floatProp( "y", UIConstants.ADD_INVENTORY_ITEM_EFFECT_ENDPOINT.y, false);
		verPositionTweenConfig2.floatProp( "scale", endScale, false);
		verPositionTweenConfig2.setEaseType(GoEaseType.QuadIn);
		verPositionTweenConfig2.onComplete( AnimationEffectFinished ); // Invokes this when the callbacks are complete.
		
		GoTween verTween2 = new GoTween( itemSprite,
		                               0.50f,
		                               verPositionTweenConfig2
		                               );
		// Only this last tween carries the id and callback, so the icon is removed once, when the
		// vertical chain ends.
		verTween2.id = tweenId; // Needed to kill this off.
		
		GoTweenChain chain2 = new GoTweenChain();
		chain2.append(verTween); // Chain the tweens.
		chain2.append(verTween2); // Chain the tweens.
		chain2.autoRemoveOnComplete = true; // Removes itself.
		chain2.play();
		
		// Do backpack animations.
		tweenId++;
		
		FSprite backpackSprite = new FSprite( "backpack" );
		float endBackpackScale = UIConstants.ADD_INVENTORY_ITEM_EFFECT_END_SIZE/ backpackSprite.element.sourceSize.y;
		// The backpack starts and ends at a fifth of its full size, at half alpha.
		float midBackpackScale = endBackpackScale/5f;
		
		
		backpackSprite.x =  UIConstants.ADD_INVENTORY_ITEM_EFFECT_BACKPACK_STARTPOINT.x;
		backpackSprite.y =  UIConstants.ADD_INVENTORY_ITEM_EFFECT_BACKPACK_STARTPOINT.y;
		backpackSprite.alpha =  0.5f;
		backpackSprite.scale =  midBackpackScale;
		
		AddChild(backpackSprite);
		spriteDictionary.Add(tweenId, backpackSprite);
		
		// Fade in the backpack icon.
		
		
		// Scale
		GoTweenConfig itemTweenConfig = new GoTweenConfig();
		itemTweenConfig.setDelay( 0 );
		itemTweenConfig.floatProp( "x",  UIConstants.ADD_INVENTORY_ITEM_EFFECT_ENDPOINT.x, false);
		itemTweenConfig.floatProp( "y",  UIConstants.ADD_INVENTORY_ITEM_EFFECT_ENDPOINT.y, false);
		itemTweenConfig.floatProp( "alpha",  1f, false);
		itemTweenConfig.floatProp( "scale",  endBackpackScale, false);
		itemTweenConfig.setEaseType(GoEaseType.Linear);
		
		GoTween itemTween = Go.to(backpackSprite, 0.5f, itemTweenConfig);
		itemTween.autoRemoveOnComplete = true;
		
		GoTweenConfig itemTween2Config = new GoTweenConfig();
		// The 0.75 s delay starts the return after the 0.5 s grow tween has ended, leaving a 0.25
		// s hold at full size.
		itemTween2Config.setDelay( 0.75f );
		itemTween2Config.floatProp( "x",  UIConstants.ADD_INVENTORY_ITEM_EFFECT_BACKPACK_STARTPOINT.x, false);
		itemTween2Config.floatProp( "y",  UIConstants.ADD_INVENTORY_ITEM_EFFECT_BACKPACK_STARTPOINT.y, false);
		itemTween2Config.floatProp( "alpha",  0.5f, false);
		itemTween2Config.floatProp( "scale",  midBackpackScale, false);
		itemTween2Config.setEaseType(GoEaseType.Linear);
		itemTween2Config.onComplete( AnimationEffectFinished ); // Invokes this when the callbacks are complete.
		
		GoTween itemTween2 = Go.to(backpackSprite, 0.5f, itemTween2Config);
		itemTween2.autoRemoveOnComplete = true;
		itemTween2.id = tweenId; // Needed to kill this off.
	}
	
	/// <summary>
	/// Looks up the finished tween's id; if no sprite is filed under it, nothing happens.
	/// </summary>
	protected void AnimationEffectFinished(AbstractGoTween tween){

		FSprite sprite = null;

		spriteDictionary.TryGetValue( tween.id, out sprite );

		// This will remove the FSprite the tween is listening too.
		if( sprite != null){
			sprite.RemoveFromContainer(); // When a Timeline/tween is complete. We remove the Sprite.
			spriteDictionary.Remove(tween.id);
		}
	}
}
