namespace PersonnelGui
{
	/// <summary>The kind of records a payroll list or detail state shows.</summary>
	public enum StateType
	{
		/// <summary>The current records of the selection.</summary>
		STD_STATE = 0,
		/// <summary>The current values (history slices) of one record.</summary>
		HISTORY_STATE = 1,
		/// <summary>The complete history of one record, or its history as of a day.</summary>
		EFFECTIVE_STATE = 2,
		/// <summary>The list that may be edited: the standard one.</summary>
		UPDATE = STD_STATE
	}
}
