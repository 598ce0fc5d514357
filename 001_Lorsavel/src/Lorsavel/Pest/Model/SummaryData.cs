/*
 * Holds one summary row: a rarefaction percent text with the plain and scaled averages for
 * congruence, conflicts and unresolved, all fixed at construction. Rows sort by their percent text
 * alone.
 */
using System;

namespace Lorsavel.Pest.Model 
{
	public class SummaryData : IComparable
	{
		private string percent = "";
		private double congruenceAvg = 0.0;
		private double congruenceScaledAvg = 0.0;
		private double conflictsAvg = 0.0;
		private double conflictsScaledAvg = 0.0;
		private double unresolvedAvg = 0.0;
		private double unresolvedScaledAvg = 0.0;


		public SummaryData(string argPercent,
							double argCongrAvg, double argCongrSclAvg,
							double argConflictsAvg, double argConflictsScaledAvg,
							double argUnresolvedAvg, double argUnresolvedScaledAvg)
		{
			this.percent = argPercent;
			this.congruenceAvg = argCongrAvg;
			this.congruenceScaledAvg = argCongrSclAvg;
			this.conflictsAvg = argConflictsAvg;
			this.conflictsScaledAvg = argConflictsScaledAvg;
			this.unresolvedAvg = argUnresolvedAvg;
			this.unresolvedScaledAvg = argUnresolvedScaledAvg;
		}

		public string Percent
		{
			get
			{
				return this.percent;
			}
		}

		public double CongruenceAvg
		{
			get
			{
				return this.congruenceAvg;
			}
		}


		public double CongruenceScaledAvg
		{
			get
			{
				return this.congruenceScaledAvg;
			}
		}


		public double ConflictsAvg
		{
			get
			{
				return this.conflictsAvg;
			}
		}


		public double ConflictsScaledAvg
		{
			get
			{
				return this.conflictsScaledAvg;
			}
		}

		public double UnresolvedAvg
		{
			get
			{
				return this.unresolvedAvg;
			}
		}

		public double UnresolvedScaledAvg
		{
			get
			{
				return this.unresolvedScaledAvg;
			}
		}

		#region IComparable Members

		public int CompareTo(object other)
		{
			int result = 0;
			// Matches only on the exact full type name, so any other type, including a subclass,
			// compares as equal (0); a null argument throws on GetType.
			if (other.GetType().FullName.Equals("Lorsavel.Pest.Model.SummaryData"))
			{
				SummaryData otherData = (SummaryData)other;
				// Percent is compared as text, not as a number, so "06" against "07" is negative,
				// and equal widths are needed for numeric order.
				result = this.percent.CompareTo(otherData.percent);
			}

			return result;
		}

		#endregion
	}
}
