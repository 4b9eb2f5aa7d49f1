/*
 * Combines two or more option conditions and is met when at least one of them is met for the given
 * bookmark. It checks them in order and stops at the first success.
 */
using System.Collections.Generic;

public class OrOptionCondition : OptionCondition {
	
	protected List<OptionCondition> optionConditionList;
	
	public OrOptionCondition(OptionCondition one, OptionCondition two, params object[] otherOptions) {
		optionConditionList = new List<OptionCondition>();
		
		optionConditionList.Add (one);
		optionConditionList.Add (two);
		
		// Extra arguments are typed as object, so any that are not OptionCondition instances are
		// skipped without error.
		for (int i = 0; i < otherOptions.Length; i++) {
			if (otherOptions [i] is OptionCondition) {
				optionConditionList.Add ((OptionCondition)otherOptions[i]);
			}
		}
	}
	
	public bool IsMet(Bookmark bookmark) {
		bool met = false;
		for (int i = 0; i < optionConditionList.Count; i++) {
			if (optionConditionList[i].IsMet(bookmark)) {
				met = true;
				break;
			}
		}
		
		return met;
	}
}
