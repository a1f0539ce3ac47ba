/*
 * Builds an oldest-first copy of the error and fusion records held in `trap`. The getter walks
 * each circular buffer from its start index, wrapping around the end. It keeps only available
 * entries and renumbers them from zero. The result is stored in the `sort` field and returned, so
 * each read replaces the previous `sort`.
 */
namespace TASK
{
	partial class Sort
	{
		public TrapData FirstsortJWEF
		{
			get
			{
				sort = new TrapData();
				sort.ba_data = trap.ba_data;
				int read_point;

				if (sort.ba_data.edata_cnt2 != 0)
				{
					// The array is sized by edata_cnt2 while edata_cnt1 slots are scanned, so the
					// number of available entries must not exceed edata_cnt2.
					sort.er_data=new TrapData.ErrorData[sort.ba_data.edata_cnt2];
					read_point = sort.ba_data.err_ptr;
					uint j = 0;
					for (int i = 0; i < sort.ba_data.edata_cnt1; i++)
					{
						// The index wraps once past the end: with edata_cnt1 = 5 and err_ptr = 3,
						// the reads go 3, 4, 0, 1, 2.
						if (read_point + i >= sort.ba_data.edata_cnt1)
						{
							read_point -= (int)sort.ba_data.edata_cnt1;
						}
						if (trap.er_data[read_point + i].available)
						{
							sort.er_data[j] = trap.er_data[read_point + i];
							sort.er_data[j].number = j;
							j += 1;
						}
					}
				}
				else
				{
					sort.er_data = new TrapData.ErrorData[0];
				}

				if(sort.ba_data.ddata_cnt2 != 0)
				{
					sort.fu_data = new TrapData.FusionData[sort.ba_data.ddata_cnt2];
					// Serial numbers starting with SC or SR find the start from the fusion
					// counters; all others start at data_ptr.
					if (trap.ba_data.serial_number.Substring(0,2) == "SC" || trap.ba_data.serial_number.Substring(0, 2) == "SR")
					{
						// The oldest record follows the one with the highest splice counter; if
						// min and max share an index, the walk starts at that record.
						int _max = 0, _min = 0;
						uint max = 0, min = 99999;
						for (int i = 0; i < trap.ba_data.ddata_cnt1; i++)
						{
							if (trap.fu_data[i].available)
							{

								if (trap.fu_data[i].fusion_count > max)
								{
									max = trap.fu_data[i].fusion_count;
									_max = i;
								}
								if (trap.fu_data[i].fusion_count < min)
								{
									min = trap.fu_data[i].fusion_count;
									_min = i;
								}
							}
						}
						if(_min == _max)
						{
							read_point = _min;
						}
						else
						{
							read_point = _max + 1;
						}
					}
					else
					{
						read_point = sort.ba_data.data_ptr;
					}

					uint j = 0;
					for (int i = 0; i < sort.ba_data.ddata_cnt1; i++)
					{
						if (read_point + i >= sort.ba_data.ddata_cnt1)
						{
							read_point -= (int)sort.ba_data.ddata_cnt1;
						}
						if (trap.fu_data[read_point + i].available)
						{
							sort.fu_data[j] = trap.fu_data[read_point + i];
							sort.fu_data[j].number = j;
							j += 1;
						}
					}

					// Only the newest 3000 fusion records are kept, renumbered 0 to 2999.
					if(sort.fu_data.Length>3000)
					{
						TrapData.FusionData[] _fu_data = new TrapData.FusionData[3000];
						for(uint i=0; i<3000; i++)
						{
							_fu_data[i] = sort.fu_data[sort.fu_data.Length - 3000 + i];
							_fu_data[i].number = i;
						}
						sort.fu_data = _fu_data;
					}

				}
				else
				{
					sort.fu_data = new TrapData.FusionData[0];
				}
				return sort;
			}
		}
	}
}
