using System;


namespace TASK
{
    /// <summary>
    /// MEF200（PA）の64バイトの融着記録を読む
    /// </summary>
    class WorkdataMEF
    {
        public WorkdataMEF()
        {

        }

        public TrapData work(TrapData trap, byte[] binfusion, int e)
        {
            Functions cmethod = new Functions();
            ErrorMEF mcall = new ErrorMEF();

            trap.fu_data[e].available = true;
            trap.ba_data.ddata_cnt2++;

            trap.fu_data[e].datetime.year = (20).ToString() + cmethod.BCDString(binfusion, 0, 1, 0);
            trap.fu_data[e].datetime.month = cmethod.BCDString(binfusion, 1, 1, 0);
            trap.fu_data[e].datetime.day = cmethod.BCDString(binfusion, 2, 1, 0);
            trap.fu_data[e].datetime.hour = cmethod.BCDString(binfusion, 3, 1, 0);
            trap.fu_data[e].datetime.minute = cmethod.BCDString(binfusion, 4, 1, 0);
            trap.fu_data[e].dateall = (ulong)(20 * Math.Pow(10, 10) + (double)cmethod.BCDlong(binfusion, 0, 5));

            trap.fu_data[e].constID = cmethod.BCDString(binfusion, 5, 9, 0).Substring(1, 17);
            trap.fu_data[e].constnumber = cmethod.BCDString(binfusion, 14, 3, 0).Substring(1, 5);
            trap.fu_data[e].workerID = cmethod.BCDString(binfusion, 17, 5, 0).Substring(1, 9);

            trap.fu_data[e].fusion_count = BitConverter.ToUInt16(binfusion, 22);
            trap.fu_data[e].resist = BitConverter.ToUInt16(binfusion, 40);
            trap.fu_data[e].temperature = BitConverter.ToInt16(binfusion, 42);
            trap.fu_data[e].max_input_volt = binfusion[44];
            trap.fu_data[e].min_input_volt = binfusion[45];
            trap.fu_data[e].max_output_volt = BitConverter.ToUInt16(binfusion, 46);
            trap.fu_data[e].min_output_volt = BitConverter.ToUInt16(binfusion, 48);
            trap.fu_data[e].fusion_time = BitConverter.ToUInt16(binfusion, 50);
            trap.fu_data[e].supply_energy = BitConverter.ToUInt16(binfusion, 52);
            trap.fu_data[e].error_info = mcall.ErrorDist(binfusion[54]);

            return trap;
        }
    }
}
