/*
 * Builds a new TrapData from the loaded one, with its error and fusion records copied out of their
 * ring buffers in oldest-first order. The caller passes the loaded data to the constructor, then
 * reads Firstsort, whose getter does all the work and rebuilds the result on every read. Only
 * records marked available are copied, and each copy's number is set to its place in the new
 * order. The fusion walk starts at data_ptr, or at the oldest timestamp for older SC units.
 */
namespace TASK
{
    /// <summary>
    /// Orders the ring-buffered error and fusion records oldest first, keeping only entries marked
    /// available.
    /// </summary>
    partial class Sort
    {
        /// <summary>
        /// The loaded data; Firstsort reads its records and never replaces this reference.
        /// </summary>
        private TrapData trap;
        /// <summary>
        /// Holds the result of the latest Firstsort read, which the getter also returns.
        /// </summary>
        private TrapData sort;

        /// <param name="main"></param>
        public Sort(TrapData main)
        {
            trap = main;
        }

        public TrapData Firstsort
        {
            get
            {
                // The counts and pointers used below are read from this ba_data, taken over from
                // the input.
                sort = new TrapData
                {
                    ba_data = trap.ba_data
                };

                // sta is an int and i a uint, so sta + i is computed as a long; sta can go
                // negative after the wrap shift and still gives a valid index, e.g. sta -6 and i 6
                // gives 0.
                int sta;
                uint j, i;
                // ************************************************************************
                // 各情報の表示件数を決定（データが無かったら0とする）
                // ************************************************************************
                if (sort.ba_data.edata_cnt2 != 0x00)
                {
                    // The array size comes from the used count, edata_cnt2, while the loop visits
                    // all edata_cnt1 slots of the ring.
                    sort.er_data = new TrapData.ErrorData[sort.ba_data.edata_cnt2];

                    sta = sort.ba_data.err_ptr;
                    j = 0x00;
                    // cnt1 is the ring size and cnt2 the used count; the walk starts at err_ptr
                    // and wraps once past the end, e.g. with size 256 and pointer 250, index 250+6
                    // becomes 0.
                    for (i = 0x00; i < sort.ba_data.edata_cnt1; i++)
                    {
                        if (sta + i >= sort.ba_data.edata_cnt1)
                        {
                            sta -= (int)sort.ba_data.edata_cnt1;
                        }
                        if (trap.er_data[sta + i].available)
                        {
                            sort.er_data[j] = trap.er_data[sta + i];
                            // The first kept record gets number 0, whatever slot it came from.
                            sort.er_data[j].number = j;
                            j++;
                        }
                    }
                }
                else
                {
                    // なんかエラーが発生することがあるらしいので、空の配列を作っておく
                    sort.er_data = new TrapData.ErrorData[0];
                }
                if (sort.ba_data.ddata_cnt2 != 0x00)
                {
                    sort.fu_data = new TrapData.FusionData[sort.ba_data.ddata_cnt2];

                    // For SC units with software version up to 5013 the start is found from the
                    // oldest timestamp instead of data_ptr; an unparsable date returns with fu_data
                    // unfilled.
                    if ((trap.ba_data.serial_number.Substring(0, 2) == "SC") && (int.Parse(trap.ba_data.software_version) <= 5013))
                    {
                        int ItemMaxnum = 0;
                        int ItemMinnum = 0;

                        // DateMin starts above any 12-digit yyyyMMddhhmm value, so the first
                        // parsed record always replaces it.
                        long DateMax = 0;
                        long DateMin = 999999999999;

                        // Only the first ddata_cnt2 slots are scanned here, not the whole ring.
                        for (int i2 = 0; i2 < sort.ba_data.ddata_cnt2; i2++)
                        {
                            // The fields are zero-padded strings, so the joined text is the
                            // number yyyyMMddhhmm.
                            if (!long.TryParse((trap.fu_data[i2].datetime.year + trap.fu_data[i2].datetime.month).ToString() + trap.fu_data[i2].datetime.day.ToString() + trap.fu_data[i2].datetime.hour.ToString() + trap.fu_data[i2].datetime.minute.ToString(), out long before_num))
                            {
                                // The error records are already sorted at this point.
                                return sort;
                            }
                            if (before_num > DateMax)
                            {
                                DateMax = before_num;
                                ItemMaxnum = i2;
                            }
                            // The strict comparison keeps the earlier index on a tie, e.g. records
                            // 3 and 7 with the same minute give 3.
                            if (before_num < DateMin)
                            {
                                DateMin = before_num;
                                ItemMinnum = i2;
                            }
                        }
                        sta = ItemMinnum;
                    }
                    else
                    {
                        // For all other units the stored pointer marks the oldest record, as
                        // err_ptr does for errors.
                        sta = sort.ba_data.data_ptr;
                    }
                    j = 0x00;
                    // The same wrap as the error walk, but over the fusion ring size ddata_cnt1.
                    for (i = 0x00; i < sort.ba_data.ddata_cnt1; i++)
                    {
                        if (sta + i >= sort.ba_data.ddata_cnt1)
                        {
                            sta -= (int)sort.ba_data.ddata_cnt1;
                        }
                        if (trap.fu_data[sta + i].available)
                        {
                            sort.fu_data[j] = trap.fu_data[sta + i];
                            sort.fu_data[j].number = j;
                            j++;
                        }
                    }
                    // Only the newest 3000 fusion records are kept and renumbered from 0.
                    if (sort.fu_data.Length > 3000)
                    {
                        TrapData.FusionData[] fusionData = new TrapData.FusionData[3000];
                        for (i = 0x00; i < 3000; i++)
                        {
                            fusionData[i] = sort.fu_data[sort.fu_data.Length - 3000 + i];
                            fusionData[i].number = i;
                        }
                        sort.fu_data = fusionData;
                    }
                }
                else
                {
                    // なんかエラーが発生することがあるらしいので、空の配列を作っておく
                    sort.fu_data = new TrapData.FusionData[0];
                }

                // The object returned is also kept in the sort field.
                return sort;
            }
        }
    }
}
