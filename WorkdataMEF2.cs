/*
 * Decodes one raw fusion record into trap.fu_data[e]. Head reads bytes 0 to 23, then work reads
 * fixed offsets 40 to 71, so the buffer needs at least 72 bytes or BitConverter or indexing
 * throws. Bytes 24 to 39 are not read here. TrapData is passed by value, so the caller must store
 * the returned value; otherwise the ddata_cnt2 increment is lost, although the fu_data writes
 * still reach the shared array.
 */
using System;


namespace TASK
{
    class WorkdataMEF2
    {
        public WorkdataMEF2()
        {

        }

        public TrapData work(TrapData trap, byte[] binfusion, int e)
        {
            ErrorJWEF jcall = new ErrorJWEF();

            // Reassigning here keeps Head's ddata_cnt2 increment; the fu_data fields it sets would
            // survive anyway through the shared array.
            trap = Head(trap, binfusion, e);

            trap.fu_data[e].resist = BitConverter.ToUInt16(binfusion, 40);
            trap.fu_data[e].temperature = BitConverter.ToInt16(binfusion, 42);
            trap.fu_data[e].max_input_volt = binfusion[44];
            trap.fu_data[e].min_input_volt = binfusion[45];
            trap.fu_data[e].max_amp = BitConverter.ToUInt16(binfusion, 46);
            trap.fu_data[e].min_amp = BitConverter.ToUInt16(binfusion, 48);
            trap.fu_data[e].max_output_volt = BitConverter.ToUInt16(binfusion, 50);
            trap.fu_data[e].min_output_volt = BitConverter.ToUInt16(binfusion, 52);
            trap.fu_data[e].fusion_time = BitConverter.ToUInt16(binfusion, 54);
            trap.fu_data[e].supply_energy = BitConverter.ToUInt16(binfusion, 56);
            // Byte 58 is turned into message text with ErrorJWEF's table rather than stored as a
            // number.
            trap.fu_data[e].error_info = jcall.ErrorDist(binfusion[58]);

            // Single bytes widen to short or ushort here, so these values range from 0 to 255.
            trap.fu_data[e].debug.mainfet_temp_stat = binfusion[59];
            trap.fu_data[e].debug.mainfet_temp_end = binfusion[60];
            trap.fu_data[e].debug.temperature_end = binfusion[61];
            trap.fu_data[e].debug.connecter_short_count = binfusion[62];
            // The two-byte reads at odd offsets 63, 67 and 69 do not overlap any single-byte
            // field, and BitConverter accepts unaligned offsets.
            trap.fu_data[e].debug.connector_resist_max = BitConverter.ToUInt16(binfusion, 63);
            trap.fu_data[e].debug.volt_move_count = binfusion[65];

            // Values of 100 or more set dalvabex, and the remainder is the continue count, e.g. 103
            // gives 3 with dalvabex true.
            if (binfusion[66] >= 100)
            {
                trap.fu_data[e].debug.continue_count = (ushort)(binfusion[66] - 100);
                trap.fu_data[e].dalvabex = true;
            }
            else
            {
                trap.fu_data[e].debug.continue_count = binfusion[66];
                trap.fu_data[e].dalvabex = false;
            }
            trap.fu_data[e].debug.dc_volt_monitor1 = BitConverter.ToUInt16(binfusion, 67);
            trap.fu_data[e].debug.dc_volt_monitor2 = BitConverter.ToUInt16(binfusion, 69);
            trap.fu_data[e].debug.abnormal_out_count = binfusion[71];



            return trap;
        }

        /// <summary>
        /// Bytes 0 to 23 (date, IDs, fusion count), which the MEF200 64-byte record lays out the same.
        /// </summary>
        internal TrapData Head(TrapData trap, byte[] binfusion, int e)
        {
            Functions cmethod = new Functions();

            trap.fu_data[e].available = true;
            trap.ba_data.ddata_cnt2++;

            trap.fu_data[e].datetime.year = "20" + cmethod.BCDString(binfusion, 0, 1, 0);
            trap.fu_data[e].datetime.month = cmethod.BCDString(binfusion, 1, 1, 0);
            trap.fu_data[e].datetime.day = cmethod.BCDString(binfusion, 2, 1, 0);
            trap.fu_data[e].datetime.hour = cmethod.BCDString(binfusion, 3, 1, 0);
            trap.fu_data[e].datetime.minute = cmethod.BCDString(binfusion, 4, 1, 0);
            trap.fu_data[e].dateall = (ulong)(20 * Math.Pow(10, 10) + cmethod.BCDlong(binfusion, 0, 5));

            // If BCDString yields two digits per byte, 9 bytes give 18 digits and Substring(1, 17)
            // drops the first one. In the same way, 3 bytes keep 5 of 6 digits and 5 bytes keep 9
            // of 10.
            trap.fu_data[e].constID = cmethod.BCDString(binfusion, 5, 9, 0).Substring(1, 17);
            trap.fu_data[e].constnumber = cmethod.BCDString(binfusion, 14, 3, 0).Substring(1, 5);
            trap.fu_data[e].workerID = cmethod.BCDString(binfusion, 17, 5, 0).Substring(1, 9);


            trap.fu_data[e].fusion_count = BitConverter.ToUInt16(binfusion, 22);

            return trap;
        }
    }
}
