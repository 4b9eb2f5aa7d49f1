using System.Collections.Generic;

public class AndOptionCondition : OptionCondition
{
	protected List<OptionCondition> optionConditionList;

	public AndOptionCondition(OptionCondition one, OptionCondition two, params object[] otherOptions)
	{
		this.optionConditionList = new List<OptionCondition>();
		this.optionConditionList.Add(one);
		this.optionConditionList.Add(two);

		// Extra arguments that are not an OptionCondition, null included, are silently skipped.
		for (int i = 0; i < otherOptions.Length; i++)
		{
			if (otherOptions[i] is OptionCondition)
			{
				this.optionConditionList.Add((OptionCondition) otherOptions[i]);
			}
		}
	}

	/// <summary>
	/// Stops at the first unmet condition; true only when every condition is met.
	/// </summary>
	public bool IsMet(Bookmark bookmark)
	{
		bool isMet = true;

		for (int i = 0; i < this.optionConditionList.Count; i++)
		{
			if (!this.optionConditionList[i].IsMet(bookmark))
			{
				isMet = false;
				break;
			}
		}

		return isMet;
	}
}
