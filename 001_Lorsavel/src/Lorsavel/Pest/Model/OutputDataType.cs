namespace Lorsavel.Pest.Model 
{
	/// <summary>
	/// The same values choose the columns for both the per-file tables and the summary tables; both
	/// writers switch over every member.
	/// </summary>
	public enum OutputDataType
	{
		Matches, //"Write out congruence only, one file per input file", 
		Conflicts, //"Write out conflicts only, one file per input file", 
		Unresolved, //"Write out unresolved only, one file per input file", 
		MatchAndConf, //"Write out both congruence and conflicts, one file per input file", 
		MatchAndUnres, //"Write out both congruence and unresolved, one file per input file", 
		ConfAndUnres, //"Write out both conflicts and unresolved, one file per input file", 
		All //"Write out congruence, conflicts, and unresolved, one file per input file"
	}
} //end namespace
