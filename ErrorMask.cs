/*
 * Lets the user choose a from and to date, then returns the error records whose dateall lies
 * inside that range. Both ends are compared as yyyyMMddHHmm numbers. The protected constructor,
 * SetRange and InRange let a subclass reuse the same form for other record types.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;

namespace TASK
{
    /// <summary>
    /// 日時の範囲で記録を絞り込む。範囲の初期値は先頭と最後の記録の日時。
    /// </summary>
    public partial class ErrorMask : Form
    {
        private readonly TrapData.ErrorData[] error;

        // FusionMaskも同じ画面を使う
        protected ErrorMask()
        {
            InitializeComponent();
        }

        public ErrorMask(TrapData.ErrorData[] er) : this()
        {
            error = er;
            // er must hold at least one record, because er[0] throws on an empty array.
            SetRange(er[0].dateall, er[er.Length - 1].dateall);
        }

        /// <summary>
        /// OKなら範囲内の記録を順序と番号を保ったまま返し、それ以外は全ての記録をそのまま返す
        /// </summary>
        public TrapData.ErrorData[] Er()
        {
            if (DialogResult != DialogResult.OK)
            {
                return error;
            }
            // Where keeps each record as it is, and it returns an empty array when no record falls
            // in the range.
            return error.Where(er => InRange(er.dateall)).ToArray();
        }

        protected void SetRange(ulong first, ulong last)
        {
            // A number that is not a valid yyyyMMddHHmm date fails TryParseExact and leaves the
            // picker at its current value.
            if (DateTime.TryParseExact(first.ToString(), "yyyyMMddHHmm", CultureInfo.InvariantCulture, DateTimeStyles.None, out DateTime from))
            {
                dateTimePicker_From.Value = from;
            }
            if (DateTime.TryParseExact(last.ToString(), "yyyyMMddHHmm", CultureInfo.InvariantCulture, DateTimeStyles.None, out DateTime to))
            {
                dateTimePicker_To.Value = to;
            }
        }

        // dateallは yyyyMMddHHmm の数値
        protected bool InRange(ulong dateall)
        {
            // The format drops seconds, and both bounds are inclusive, so a record stamped in the
            // same minute as the To value is kept.
            return dateall >= ulong.Parse(dateTimePicker_From.Value.ToString("yyyyMMddHHmm")) &&
                   dateall <= ulong.Parse(dateTimePicker_To.Value.ToString("yyyyMMddHHmm"));
        }
    }
}
