/*
 * Holds the fusion records and returns those whose date falls in the ErrorMask range, which starts
 * as the span from the first to the last record's date.
 */
using System.Linq;

namespace TASK
{
	/// <summary>
	/// 融着記録を日時の範囲で絞り込む。画面と範囲の判定はErrorMaskと同じ。
	/// </summary>
	public class FusionMask : ErrorMask
	{
		private readonly TrapData.FusionData[] fusion;

		public FusionMask(TrapData.FusionData[] fu)
		{
			fusion = fu;
			// An empty array skips SetRange, so the range stays whatever ErrorMask starts with.
			if (fu.Length > 0)
				SetRange(fu[0].dateall, fu[fu.Length - 1].dateall);
		}

		/// <summary>
		/// 範囲内の記録を順序と番号を保ったまま返す
		/// </summary>
		public TrapData.FusionData[] fu()
		{
			return fusion.Where(f => InRange(f.dateall)).ToArray();
		}
	}
}
