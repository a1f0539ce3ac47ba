/*
 * Builds controller history files in memory with Dat, writes them to a temporary folder and reads
 * them through FileRead.Fileread. Most tests then reorder the result with Sort and check the
 * decoded header, fusion and error fields. The Gen3 builder serves both the SE and SF models, so
 * the same bytes show how the GAS and JWEF readers and their sorts differ. Mef2File is shared with
 * the list window tests. Reading sets static state such as Option.now_target, and the assembly
 * disables parallel test runs.
 */
using Xunit;

namespace TASK.Tests
{
    /// <summary>
    /// Files of each model family read through FileRead.Fileread, then sorted as the caller does.
    /// </summary>
    public class FileReadTests
    {
        const int Errors = 8192, Fusions = 3500;   // fixed ring sizes of the SE and SF models
        /// <summary>
        /// The fusion ring begins right after the 32-byte header and the error ring of 8-byte
        /// records: 32 + 8192 × 8 = 65568.
        /// </summary>
        const int FusionStart = 32 + Errors * 8;

        // 'R' header of 32 bytes with 128-byte fusion records, for the GAS and JWEF readers
        static Dat Gen3File(string model)
        {
            // Header, both full rings and the four trailing bytes that Dat writes at the end: 32 +
            // 65536 + 448000 + 4 = 513572 bytes.
            var dat = new Dat(32 + Errors * 8 + Fusions * 128 + 4);
            // The model letters at offset 2 and the bytes 0x12 0x34 at offset 4 come out as the
            // serial number SE1234 or SF1234, and the 3 at offset 22 is read back as
            // total_fusion_times.
            dat.Ascii(0, "R").Ascii(2, model).Put(4, 0x12, 0x34).U16(22, 3);
            dat.U16(26, Errors - 1).U16(29, Fusions - 1);    // both rings wrap: oldest in the last slot
            // The record in the last slot has the earliest minute and the lowest count. A sort
            // that follows the wrap must therefore put slot 3499 before slots 0 and 1, giving
            // counts 100, 101, 102 and numbers 0, 1, 2.
            foreach (var (slot, count, minute) in new[] { (Fusions - 1, 100, 1), (0, 101, 2), (1, 102, 3) })
            {
                int at = FusionStart + slot * 128;
                // Every record gets the same result byte 0x0E at offset 54 and resistance 1234 at
                // offset 40; only the date and the count differ.
                dat.Date(at, 24, 3, 15, 9, minute).Put(at + 5, 0xFF).U16(at + 32, count).U16(at + 40, 1234);
                dat.Put(at + 54, 0x0E).Put(at + 71, 188).Put(at + 72, 0xAA).Put(at + 88, 0xAA).Put(at + 126, 0xAA);
            }
            // The error in the last ring slot is dated a day before the one in slot 0, so the
            // sorted er_data starts with its code 0x0E and follows with 0x28.
            dat.Date(32 + (Errors - 1) * 8, 24, 3, 14, 8, 0).Put(32 + (Errors - 1) * 8 + 5, 0x0E, 0xAA);
            dat.Date(32, 24, 3, 16, 8, 0).Put(32 + 5, 0x28, 0xAA);
            return dat;
        }

        [Fact]
        public void GasFileIsDecodedAndSortedOldestFirstAcrossTheWrap()
        {
            TrapData trap = new Sort(Gen3File("SE").Read()).Firstsort;

            Assert.Equal("SE1234", trap.ba_data.serial_number);
            Assert.Equal(3u, trap.ba_data.total_fusion_times);
            Assert.Equal(new uint[] { 100, 101, 102 }, System.Array.ConvertAll(trap.fu_data, f => f.fusion_count));
            Assert.Equal(new uint[] { 0, 1, 2 }, System.Array.ConvertAll(trap.fu_data, f => f.number));
            // The date 24-03-15 09:01 of the record in slot 3499 becomes the number 202403150901,
            // which shows that this record sorted first.
            Assert.Equal(202403150901ul, trap.fu_data[0].dateall);
            Assert.Equal(1234, trap.fu_data[0].resist);
            Assert.Equal("未入力", trap.fu_data[0].constID);
            Assert.Equal("バーコード無し", trap.fu_data[0].barcode_type);
            // 0x0E is not in the GAS table
            Assert.Equal(" 未定義エラー code:0x0e", trap.er_data[0].error_info);
            // Every record carries 0x0E at offset 54, so the fusion result reads the same text as
            // the error record with that code.
            Assert.Equal(" 未定義エラー code:0x0e", trap.fu_data[2].error_info);
            Assert.Equal(" 非常停止", trap.er_data[1].error_info);
        }

        [Fact]
        public void JwefFileIsHandedToTheJwefReaderAndSortedByItsSort()
        {
            // The same bytes with model SF go to the JWEF reader, which sets Option.now_target;
            // the JWEF sort keeps the same oldest-first order.
            TrapData trap = new Sort(Gen3File("SF").Read()).FirstsortJWEF;

            Assert.Equal("SF1234", trap.ba_data.serial_number);
            Assert.Equal("JWEF_Gen3", Option.now_target);
            Assert.Equal(new uint[] { 100, 101, 102 }, System.Array.ConvertAll(trap.fu_data, f => f.fusion_count));
            Assert.Equal("出荷検査", trap.fu_data[2].barcode_type);
            Assert.Equal("データ無し", trap.fu_data[2].tr40);
            // 0x0E is only in the JWEF table, which reads the fusion records' result too
            Assert.Equal(" 圧力センサー片側不作動", trap.er_data[0].error_info);
            Assert.Equal(" 圧力センサー片側不作動", trap.fu_data[2].error_info);
        }

        [Fact]
        public void OlderScUnitsSingleFusionRecordIsKeptByBothSorts()
        {
            // 'R' header of an SC unit with software 50.13 and one record in a ring of three
            var dat = new Dat(32 + 3 * 128 + 4);
            // The three at offset 20 gives a ring of three fusion slots. The only record sits in
            // slot 0, right after the 32-byte header.
            dat.Ascii(0, "R").Ascii(2, "SC").Put(4, 0x00, 0x01).Put(10, 0x50, 0x13).U16(20, 3);
            dat.Date(32, 24, 3, 15, 9, 1).Put(32 + 71, 188).Put(32 + 72, 0xAA).Put(32 + 88, 0xAA).Put(32 + 126, 0xAA);
            // SC is read on, after the warning that it is not one of the target models
            UI.WhenShown<System.Windows.Forms.Form>(box => box.Close(), box => box.Text == "警告");
            TrapData trap = dat.Read();

            // Both sorts must keep the lone record even though the other two ring slots are empty.
            Assert.Equal(202403150901ul, Assert.Single(new Sort(trap).Firstsort.fu_data).dateall);
            Assert.Equal(202403150901ul, Assert.Single(new Sort(trap).FirstsortJWEF.fu_data).dateall);
        }

        [Fact]
        public void Mef200FileDecodesItsSixtyFourByteRecords()
        {
            // MEF200 files use a 27-byte header, 1952 error records of 8 bytes and 1792 fusion
            // records of 64 bytes, so fusion records start at 27 + 15616 = 15643.
            const int errors = 1952, fusions = 1792, start = 27 + errors * 8;
            var dat = new Dat(start + fusions * 64 + 4);
            // A lower-case 's' header: model PA at offset 1 and serial bytes 0x00 0x42 at 3 give
            // PA0042, manufacture bytes 0x24 0x01 give 2401, 7 total fusions sit at 18 and 5 at
            // 24, matching the one record placed in slot 5.
            dat.Ascii(0, "s").Ascii(1, "PA").Put(3, 0x00, 0x42).Put(5, 0x24, 0x01).U16(18, 7).U16(24, 5);
            int at = start + 5 * 64;
            // Each digit string has an even length, with a leading zero that fills its first byte.
            // The reader drops that zero, so the IDs come back with 17, 5 and 9 digits.
            dat.Date(at, 24, 5, 1, 13, 45).BcdDigits(at + 5, "012345678901234567").BcdDigits(at + 14, "054321").BcdDigits(at + 17, "0123456789");
            dat.U16(at + 22, 77).Put(at + 39, 0xBC).U16(at + 40, 250).U16(at + 42, 21).Put(at + 44, 105, 98);
            dat.U16(at + 46, 395).U16(at + 48, 390).U16(at + 50, 65).U16(at + 52, 123).Put(at + 54, 0x14);
            // The bytes 0x24 0x04 become the maintenance month 2024年04月, and the next two bytes
            // 0x01 0x02 become the software version 01.02.
            dat.Put(at + 55, 0x24, 0x04, 0x01, 0x02, 0x03, 0x04).Put(at + 62, 0xAA);

            TrapData trap = new Sort(dat.Read()).Firstsort;

            Assert.Equal("PA0042", trap.ba_data.serial_number);
            Assert.Equal("2401", trap.ba_data.manufacture_date);
            Assert.Equal(7u, trap.ba_data.total_fusion_times);
            // No error record was written, and er_data must come back empty.
            Assert.Empty(trap.er_data);
            TrapData.FusionData f = Assert.Single(trap.fu_data);
            Assert.Equal("12345678901234567", f.constID);
            Assert.Equal("54321", f.constnumber);
            Assert.Equal("123456789", f.workerID);
            Assert.Equal(77u, f.fusion_count);
            // Values placed at offsets 40 to 53 come back unscaled; the two input voltages are
            // single bytes at 44 and 45, the others 16-bit values.
            Assert.Equal(new int[] { 250, 21, 105, 98, 395, 390, 65, 123 },
                         new int[] { f.resist, f.temperature, f.max_input_volt, f.min_input_volt, f.max_output_volt, f.min_output_volt, f.fusion_time, f.supply_energy });
            Assert.Equal(" 圧力センサー異常", f.error_info);
            Assert.Equal("バーコード無し", f.barcode_type);
            Assert.Equal("2024年04月", f.maintenance_date);
            Assert.Equal("01.02", f.software_version);
        }

        // 'R' header with two error records and three fusion slots of 80 bytes; both fusion records carry a 24-digit barcode
        internal static Dat Mef2File()
        {
            var dat = new Dat(32 + 2 * 8 + 3 * 80 + 4);
            dat.Ascii(0, "R").Ascii(2, "SM").Put(4, 0x00, 0x07).U16(18, 2).U16(20, 3).Put(29, 2);
            dat.Date(32, 24, 6, 29, 8, 0).Put(37, 0x28, 0xAA).Date(40, 24, 7, 1, 8, 0).Put(45, 0x0B, 0xAA);
            foreach (var (slot, minute, resist) in new[] { (2, 10, 1234), (0, 20, 567) })
            {
                // Fusion records start at 48, after the header and two 8-byte errors. Slot 2 gets
                // count 3 at 17:10 and slot 0 gets count 1 at 17:20.
                int at = 48 + slot * 80;
                dat.Date(at, 24, 6, 30, 17, minute).U16(at + 22, slot + 1).BcdDigits(at + 24, "123456780633900125065000");
                // Resistance is 1234 in slot 2 and 567 in slot 0, while the output voltages 2005
                // and 1990 are the same in both.
                dat.Put(at + 39, 0xAA).U16(at + 40, resist).U16(at + 42, 25).U16(at + 50, 2005).U16(at + 52, 1990);
                dat.Put(at + 58, 0x0C).Put(at + 66, 103).Put(at + 78, 0xAA);
            }
            return dat;
        }

        [Fact]
        public void Mef2FileDecodesItsEightyByteRecords()
        {
            TrapData trap = new Sort(Mef2File().Read()).Firstsort;

            Assert.Equal("SM0007", trap.ba_data.serial_number);
            Assert.Equal("MEF2", Option.now_target);
            Assert.Equal(2, trap.fu_data.Length);
            // Sorted by date, the 17:10 record from slot 2 comes before the 17:20 record from slot
            // 0, giving counts 3 then 1.
            Assert.Equal(new uint[] { 3, 1 }, System.Array.ConvertAll(trap.fu_data, f => f.fusion_count));
            Assert.Equal(1990, trap.fu_data[0].min_output_volt);
            Assert.Equal(" 継手が断線しました", trap.fu_data[0].error_info);
            Assert.True(trap.fu_data[0].dalvabex);
        }

        [Fact]
        public void TwentyFourDigitBarcodeFillsTheFittingFields()
        {
            // There is no Sort here. Both records carry the same barcode, so the first raw entry
            // yields the same fields whichever slot it came from.
            TrapData.FusionData f = Mef2File().Read().fu_data[0];

            Assert.Equal("２４桁バーコード", f.barcode_type);
            Assert.Equal("123456780633900125065000", f.barcode);
            Assert.Equal("12345678", f.manufacture);
            Assert.Equal("63mm", f.connecter_size);
            Assert.Equal("1.25Ω", f.connector_resist);
            Assert.Equal("65秒", f.connector_current_time);
        }
    }
}
