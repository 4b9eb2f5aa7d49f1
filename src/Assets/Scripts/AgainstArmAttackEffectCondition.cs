/// <summary>
/// Reports a match when the opposing card's id is one of seven fixed punch and strike ids; it
/// stores no state, so Save and Load do nothing.
/// </summary>
public class AgainstArmAttackEffectCondition : EffectCondition {	
	public AgainstArmAttackEffectCondition() {
		_description = "Against any arm attack";
		_isMetReason = "arm attack";
	}
	
	public override bool IsMet(Card opposing) {
		// Matching is exact and case-sensitive, so a new arm-attack card counts only once its id
		// is added here.
		return (opposing.id == "kickboxing_forward_jab"
			|| opposing.id == "karate_palm_heel_strike"
			|| opposing.id == "street_fighting_one_two"
			|| opposing.id == "wild_punch"
			|| opposing.id == "knuckle_sandwich"
			|| opposing.id == "gentle_cuff"
			|| opposing.id == "dazing_uppercut");
	}
	
	public override void Save(string keyPrefix) {}
	
	public override void Load(string keyPrefix) {}
}
