/*
 * Decodes one MEF fusion record into trap.fu_data[e], letting WorkdataMEF2.Head fill the date, ID
 * and count fields, then reading the measurement fields from bytes 40 to 54.
 */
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

        /// <summary>
        /// e selects the fu_data entry to fill, and binfusion must hold at least 55 bytes.
        /// </summary>
        public TrapData work(TrapData trap, byte[] binfusion, int e)
        {
            // Head must run before these writes, because it returns the trap they fill.
            ErrorMEF mcall = new ErrorMEF();

            // 日時・ID・融着回数はMEF200-2の記録と同じ並び
            trap = new WorkdataMEF2().Head(trap, binfusion, e);

            // BitConverter reads in the machine's byte order, little-endian on x86, so bytes 40
            // and 41 give the low and high byte.
            trap.fu_data[e].resist = BitConverter.ToUInt16(binfusion, 40);
            trap.fu_data[e].temperature = BitConverter.ToInt16(binfusion, 42);
            trap.fu_data[e].max_input_volt = binfusion[44];
            trap.fu_data[e].min_input_volt = binfusion[45];
            trap.fu_data[e].max_output_volt = BitConverter.ToUInt16(binfusion, 46);
            trap.fu_data[e].min_output_volt = BitConverter.ToUInt16(binfusion, 48);
            trap.fu_data[e].fusion_time = BitConverter.ToUInt16(binfusion, 50);
            trap.fu_data[e].supply_energy = BitConverter.ToUInt16(binfusion, 52);
            // The single byte at 54 is handed to ErrorMEF.ErrorDist.
            trap.fu_data[e].error_info = mcall.ErrorDist(binfusion[54]);

            return trap;
        }
    }
}
