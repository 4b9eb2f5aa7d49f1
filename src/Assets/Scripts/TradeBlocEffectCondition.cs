/// <summary>
/// Holds when the protection of the card two parent levels up is at least the opposing card's
/// damage, so a tie also counts as blocked.
/// </summary>
public class TradeBlocEffectCondition : EffectCondition {
	public TradeBlocEffectCondition() {
		_description = "Trader allies block\nyour opponent's attack!";
		_isMetReason = "attack fully blocked";
	}
	
	public override bool IsMet(Card opposing) {
		return parent.parent.protection >= opposing.damage;
	}
	
	public override void Save(string keyPrefix) {}
	
	public override void Load(string keyPrefix) {}
}
