/*
 * Declares the shared data shapes used when records are read. Option has only static fields, so
 * every reader sees one process-wide copy of its paths, port, target and version values. TrapData
 * gathers one file's header (BasicData) with arrays of error and fusion records. Parsers such as
 * WorkdataMEF2 fill fu_data[e] slot by slot and bump ba_data.ddata_cnt2 for each decoded record.
 * TrapData is a value type whose arrays are references, so a copy shares the record arrays but not
 * the header counters.
 */
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Eventing.Reader;
using System.IO.Ports;
using System.Net.NetworkInformation;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using System;
using TASK.Properties;
using System.Drawing.Printing;
using System.Reflection.Emit;


namespace TASK
{
    /// <summary>
    /// 装着データ、融着情報、エラー情報構造体配列定義
    /// </summary>
    /// 
    public struct Option
    {
        public static float dpiratio;

        public static bool erroropen;
        public static bool fusionopen;
        public static bool fusiondetailopen;


        public static string datfolder;
        public static string csvfolder;
        public static string comport;

        public static string datfilename;

        public static bool debugmode;
        public static bool rexusb;
        public static string target;
        public static string now_target;
        public static string target_machines;
        public static string target_new;
        public static string os_version;
        public static double excel_version;


    }

    public struct TrapData
    {
        public BasicData ba_data;
        /// <summary>
        /// Both arrays are null in a default TrapData, so they must be allocated large enough
        /// before a parser writes index e, or the write throws.
        /// </summary>
        public ErrorData[] er_data;
        public FusionData[] fu_data;


        public struct BasicData
        {
            public string filename;
            public uint edata_cnt1;   // エラー情報数
            public uint edata_cnt2;   // エラー情報利用数
            public uint ddata_cnt1;   // データ情報数
            /// <summary>
            /// WorkdataMEF2.Head increments this once per fusion record it decodes, so it only
            /// matches the filled slots if the caller keeps each returned TrapData.
            /// </summary>
            public uint ddata_cnt2;   // データ利用数

            public int err_ptr;
            public int data_ptr;

            public uint total_fusion_times;
            public string serial_number;
            public string manufacture_date;
            public string maintenance_date;
            public string software_version;
            public string hardware_version;
            public byte benchmark_times;

            //判定データ，1 JWEF100/200　　2　JWEF200-2　3 MEF200-2  0 エラー
            //4 MEF200-3
            //5 JWEF5000
            //6 JWEF1000
            //7 MEF200-4
            public int dattype;

        }


        public struct ErrorData
        {
            public bool available;    // 使用不可/可
            public ulong dateall;
            public Datetime datetime;
            public byte error_code;
            public string error_info;
            public bool check_sum_ok;
            public UInt32 number;

            public struct Datetime
            {
                public string year;
                public string month;
                public string day;
                public string hour;
                public string minute;
            }
        }

        public struct FusionData
        {
            public bool available;    // 使用不可/可
            /// <summary>
            /// WorkdataMEF2 builds this as 20 followed by the BCD year-to-minute bytes, so numeric
            /// order follows date order. If BCDlong returns those ten digits as a number, digits
            /// 2403151030 give 202403151030.
            /// </summary>
            public ulong dateall;
            public Datetime datetime;
            public string constID;
            public string constnumber;
            public string workerID;
            /// <summary>
            /// This field is UInt32, but WorkdataMEF2 fills it from two bytes, so its values stay
            /// within 0 to 65535.
            /// </summary>
            public UInt32 fusion_count;
            public ushort max_amp;
            public ushort min_amp;
            public ushort resist;
            /// <summary>
            /// The field is signed and read with ToInt16, so temperatures below zero are kept.
            /// </summary>
            public short temperature;
            public byte max_input_volt;
            public byte min_input_volt;
            public ushort max_output_volt;
            public ushort min_output_volt;
            public ushort fusion_time;
            public ushort supply_energy;
            public string error_info;
            /// <summary>
            /// This is set when the raw continue-count byte is 100 or more, and
            /// debug.continue_count then holds the remainder.
            /// </summary>
            public bool dalvabex;

            public string barcode_type;
            public string manufacture;
            public string attach_type;
            public string control_type;
            public string control_type_time;
            public string connecter_type;
            public string connecter_size;
            public string serial_code;
            public string sdr_code;
            public string connecter_material;
            public string connecter_short_limit;
            public string va_control;
            public string connector_resist;
            public string connector_resist_margin;
            public string connector_resist_ratio;
            public string connector_current_time;
            public string connector_current_coefficient;
            public string tr26;
            public string tr40;
            public string serial_number;
            public string maintenance_date;
            public string software_version;
            public string hardware_version;
            public string barcode;

            /// <summary>
            /// These GPS fields are strings, and WorkdataMEF2 does not assign them, so they stay
            /// null for records it decodes.
            /// </summary>
            public string GPS_latitude;
            public string GPS_longitude;

            public bool check_sum_ok;
            public UInt32 number;

            public Debug debug;




            public struct Datetime
            {
                public string year;
                public string month;
                public string day;
                public string hour;
                public string minute;
            }


            /// <summary>
            /// Extra per-fusion measurements. WorkdataMEF2 copies most of them from single bytes,
            /// so those fields hold 0 to 255 despite their short or ushort types.
            /// </summary>
            public struct Debug
            {
                public short mainfet_temp_stat;
                public short mainfet_temp_end;
                public short subfet_temp_stat;
                public short subfet_temp_end;
                public short temperature_end;
                public ushort connecter_short_count;
                public ushort connector_resist_max;
                public ushort volt_move_count;

                public bool connecter_virgin;
                public bool use_barcode;
                /// <summary>
                /// From a raw byte of 0 to 255, this ends up 0 to 155 when dalvabex is set and 0 to
                /// 99 otherwise.
                /// </summary>
                public ushort continue_count;

                public ushort dc_volt_monitor1;
                public ushort dc_volt_monitor2;
                public ushort abnormal_out_count;
            }
        }



    }
}
