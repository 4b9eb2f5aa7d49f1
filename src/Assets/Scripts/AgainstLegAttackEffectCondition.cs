/// <summary>
/// Reports a match when the opposing card's id is one of seven fixed kick ids; it keeps no state of
/// its own, so Save and Load are empty. A new leg-attack card is not recognised until its id is
/// added to this list.
/// </summary>
public class AgainstLegAttackEffectCondition : EffectCondition {	
	public AgainstLegAttackEffectCondition() {
		_description = "Against any leg attack";
		_isMetReason = "leg attack";
	}
	
	public override bool IsMet(Card opposing) {
		return (opposing.id == "kickboxing_front_kick"
            || opposing.id == "kickboxing_roundhouse"
            || opposing.id == "kickboxing_sweep_kick"
            || opposing.id == "karate_side_kick"
            || opposing.id == "karate_hook_kick"
            || opposing.id == "street_fighting_boot"
            || opposing.id == "street_fighting_flying_kick");
	}
	
	public override void Save(string keyPrefix) {}
	
	public override void Load(string keyPrefix) {}
}
