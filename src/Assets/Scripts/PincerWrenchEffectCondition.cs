/// <summary>
/// Matches only the two opposing card ids "pincer_crush" and "pincer_swipe"; it has no state to
/// save.
/// </summary>
public class PincerWrenchEffectCondition : EffectCondition {
	public PincerWrenchEffectCondition() {
		_description = "Against any pincer\nattack";
		_isMetReason = "pincer attack";
	}
	
	public override bool IsMet(Card opposing) {
		return (opposing.id == "pincer_crush"
			|| opposing.id == "pincer_swipe");
	}
	
	public override void Save(string keyPrefix) {}
	
	public override void Load(string keyPrefix) {}
}
