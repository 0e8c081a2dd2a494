/*
 * Turns a raw scan setting and a broadcast format into display text for a WPF MultiBinding.
 * Convert takes the format from the converter parameter or the second bound value. For NTSC and
 * PAL it indexes a fixed string table; for any other format it reads per-format parameters from
 * ecs_info_table. On that numeric path, get_mf_ecs_frequency checks exact singular points first,
 * then picks the frame or field range and calls calc_mf_ecs_frequency, and round_mf_ecs_frequency
 * and ltoa_mf_ecs_frequency turn the result into text. All tables and fallback strings are public
 * static fields shared by every instance, and a zero frequency on the numeric path means the
 * setting has no frequency to show.
 */
using System;
using System.Windows.Data;
using Telririx.Common.CnaClassLibrary;
using System.Linq;

namespace Telririx.RcpCommon.RcpConverter {
    /// <summary>
    /// MultiBinding converter that produces the scan frequency text. values[0] is the setting; the
    /// format comes from the parameter or values[1]. NTSC and PAL use the string tables, and
    /// every other format in ecs_info_table is calculated and rounded.
    /// </summary>
    public class EcsMultiValueConverter : IMultiValueConverter {

        #region 内部的な定数定義
        /// <summary>
        /// INT_MAX is the min of every unused range in ecs_info_table, so a non-negative setting
        /// can never land inside such a range. The casts to int are needed because enum members do
        /// not convert to int implicitly.
        /// </summary>
        public enum ECS_LIMIT {
            INT_MIN = Int32.MinValue,
            INT_MAX = Int32.MaxValue
        }

        /// <summary>
        /// Inclusive index bounds that Convert checks before reading ecs_freq_ntsc or ecs_freq_pal,
        /// so a setting below 0 or above 1023 shows ecs_irregular_str instead of causing an index
        /// exception. The check relies on each table having an entry for every index up to the max.
        /// </summary>
        public enum ECS_RANGE {
            ECS_NTSC_MIN = 0,
            ECS_NTSC_MAX = 1023,
            ECS_PAL_MIN = 0,
            ECS_PAL_MAX = 1023
        }

        /// <summary>
        /// ECS_FREQ_RATE is the rate passed to calc_mf_ecs_frequency, which gives computed
        /// frequencies three implied decimal places: a quotient of 30 becomes 30000, the same scale
        /// the singular point values use. 1000 is 10 to the power ECS_FREQ_RATE_POW.
        /// </summary>
        public enum ECS_RATE {
            ECS_FREQ_RATE = 1000,
            ECS_FREQ_RATE_POW = 3
        }
        #endregion

        #region 外部で定義される定数のパブリック変数化
        /// <summary>
        /// Fallback texts: ecs_null_str for BCF_UNDEFINITION, ecs_unknown_str for BCF_UNKNOWN or
        /// for a format outside ecs_info_table, and ecs_irregular_str for a setting with no
        /// frequency. They are public, static and not readonly, so an assignment anywhere changes
        /// the output of every converter instance.
        /// </summary>
        public static string ecs_null_str = "    ";
        public static string ecs_unknown_str = "----";
        public static string ecs_irregular_str = "******";
        
        // NTSCのスイッチの位置と、サーボ周波数のテキスト表記の対応リスト
        public static string[] ecs_freq_ntsc = {
            " 30.0","----","----","----","----","----","----"," 30.4",
            " 30.4", " 30.5", " 30.6", " 30.6", " 30.7", " 30.7", " 30.8", " 30.9",
            " 30.9", " 31.0", " 31.1", " 31.1", " 31.2", " 31.2", " 31.3", " 31.4",
            " 31.4", " 31.5", " 31.6", " 31.6", " 31.7", " 31.7", " 31.8", " 31.9",
            " 31.9", " 32.0", " 32.1", " 32.1", " 32.2", " 32.3", " 32.3", " 32.4",
            " 32.5", " 32.5", " 32.6", " 32.7", " 32.7", " 32.8", " 32.9", " 32.9",
            " 33.0", " 33.1", " 33.2", " 33.2", " 33.3", " 33.4", " 33.4", " 33.5",
            " 33.6", " 33.7", " 33.7", " 33.8", " 33.9", " 33.9", " 34.0", " 34.1",
            " 34.2", " 34.2", " 34.3", " 34.4", " 34.5", " 34.5", " 34.6", " 34.7",
            " 34.8", " 34.8", " 34.9", " 35.0", " 35.1", " 35.2", " 35.2", " 35.3",
            " 35.4", " 35.5", " 35.6", " 35.6", " 35.7", " 35.8", " 35.9", " 36.0",
            " 36.0", " 36.1", " 36.2", " 36.3", " 36.4", " 36.5", " 36.6", " 36.6",
            " 36.7", " 36.8", " 36.9", " 37.0", " 37.1", " 37.2", " 37.2", " 37.3",
            " 37.4", " 37.5", " 37.6", " 37.7", " 37.8", " 37.9", " 38.0", " 38.1",
            " 38.2", " 38.2", " 38.3", " 38.4", " 38.5", " 38.6", " 38.7", " 38.8",
            " 38.9", " 39.0", " 39.1", " 39.2", " 39.3", " 39.4", " 39.5", " 39.6",
            " 39.7", " 39.8", " 39.9", " 40.0", " 40.1", " 40.2", " 40.3", " 40.4",
            " 40.5", " 40.6", " 40.7", " 40.8", " 40.9", " 41.0", " 41.2", " 41.3",
            " 41.4", " 41.5", " 41.6", " 41.7", " 41.8", " 41.9", " 42.0", " 42.1",
            " 42.3", " 42.4", " 42.5", " 42.6", " 42.7", " 42.8", " 43.0", " 43.1",
            " 43.2", " 43.3", " 43.4", " 43.5", " 43.7", " 43.8", " 43.9", " 44.0",
            " 44.2", " 44.3", " 44.4", " 44.5", " 44.7", " 44.8", " 44.9", " 45.0",
            " 45.2", " 45.3", " 45.4", " 45.6", " 45.7", " 45.8", " 46.0", " 46.1",
            " 46.2", " 46.4", " 46.5", " 46.7", " 46.8", " 46.9", " 47.1", " 47.2",
            " 47.4", " 47.5", " 47.6", " 47.8", " 47.9", " 48.1", " 48.2", " 48.4",
            " 48.5", " 48.7", " 48.8", " 49.0", " 49.1", " 49.3", " 49.4", " 49.6",
            " 49.8", " 49.9", " 50.1", " 50.2", " 50.4", " 50.6", " 50.7", " 50.9",
            " 51.1", " 51.2", " 51.4", " 51.6", " 51.7", " 51.9", " 52.1", " 52.2",
            " 52.4", " 52.6", " 52.8", " 52.9", " 53.1", " 53.3", " 53.5", " 53.7",
            " 53.9", " 54.0", " 54.2", " 54.4", " 54.6", " 54.8", " 55.0", " 55.2",
            " 55.4", " 55.6", " 55.8", " 56.0", " 56.2", " 56.4", " 56.6", " 56.8",
            " 57.0", " 57.2", " 57.4", " 57.6", " 57.8", " 58.0", " 58.3","----",
            "----","----","----","----","----","----","----","----","----","----",
            "----","----","----","----","----","----","----","----","----","----",
            "----","----","----","----","----","----","----","----","----","----",
            "----","----","----","----","----","----","----","----","----","----",
            "----","----","----","----","----","----","----","----","----","----",
            "----","----","----","----","----","----","----","----","----","----",
            "----","----","----","----","----","----","----","----","----","----",
            "----","----","----","----","----","----","----","----","----","----",
            "----","----","----","----","----","----","----","----","----","----",
            "----","----","----","----","----","----","----","----","----","----",
            "----","----","----","----","----","----","----","----","----","----",
            "----","----","----","----","----","----","----","----","----","----",
            "----","----","----","----","----","----","----","----","----","----",
            "----","----","----","----","----","----","----","----","----","----",
            "----","----","----","----","----","----","----","----","----","----",
            "----","----","----","----","----","----","----","----","----","----",
            "----","----","----","----","----","----","----","----","----","----",
            "----","----","----","----","----","----","----","----","----","----",
            "----","----","----","----","----","----","----","----","----","----",
            "----","----","----","----","----","----","----","----","----","----",
            "----","----","----","----","----","----","----","----","----","----",
            "----","----","----","----","----","----","----","----","----","----",
            "----","----","----","----","----","----","----","----","----","----",
            "----","----","----","----","----","----","----","----","----","----",
            "----","----","----","----","----","----","----","----","----","----",
            "----","----","----","----","----",
            " 60.0"," 60.1"," 60.4"," 60.6"," 60.8"," 61.1"," 61.3"," 61.6"," 61.8"," 62.1",
            " 62.3"," 62.5"," 62.8"," 63.0"," 63.3"," 63.6"," 63.8"," 64.1"," 64.3"," 64.6",
            " 64.9"," 65.1"," 65.4"," 65.7"," 66.0"," 66.2"," 66.5"," 66.8"," 67.1"," 67.4",
            " 67.7"," 68.0"," 68.3"," 68.5"," 68.8"," 69.2"," 69.5"," 69.8"," 70.1"," 70.4",
            " 70.7"," 71.0"," 71.3"," 71.7"," 72.0"," 72.3"," 72.7"," 73.0"," 73.3"," 73.7",
            " 74.0"," 74.4"," 74.7"," 75.1"," 75.5"," 75.8"," 76.2"," 76.6"," 76.9"," 77.3",
            " 77.7"," 78.1"," 78.5"," 78.9"," 79.3"," 79.7"," 80.1"," 80.5"," 80.9"," 81.3",
            " 81.7"," 82.2"," 82.6"," 83.0"," 83.5"," 83.9"," 84.4"," 84.8"," 85.3"," 85.8",
            " 86.2"," 86.7"," 87.2"," 87.7"," 88.2"," 88.7"," 89.2"," 89.7"," 90.2"," 90.7",
            " 91.2"," 91.8"," 92.3"," 92.9"," 93.4"," 94.0"," 94.5"," 95.1"," 95.7"," 96.3",
            " 96.9"," 97.5"," 98.1"," 98.7"," 99.3"," 100"," 101"," 101"," 102"," 103",
            " 103"," 104"," 105"," 105"," 106"," 107"," 107"," 108"," 109"," 110",
            " 111"," 111"," 112"," 113"," 114"," 115"," 115"," 116"," 117"," 118",
            " 119"," 120"," 121"," 122"," 123"," 124"," 125"," 126"," 127"," 128",
            " 129"," 130"," 131"," 132"," 133"," 134"," 135"," 136"," 138"," 139",
            " 140"," 141"," 143"," 144"," 145"," 147"," 148"," 149"," 151"," 152",
            " 154"," 155"," 157"," 158"," 160"," 162"," 163"," 165"," 167"," 169",
            " 170"," 172"," 174"," 176"," 178"," 180"," 182"," 184"," 187"," 189",
            " 191"," 193"," 196"," 198"," 201"," 203"," 206"," 209"," 212"," 214",
            " 217"," 220"," 224"," 227"," 230"," 234"," 237"," 241"," 244"," 250",
            " 252"," 256"," 261"," 265"," 270"," 274"," 279"," 284"," 289"," 295",
            " 300"," 306"," 312"," 319"," 325"," 332"," 339"," 347"," 355"," 363",
            " 371"," 380"," 390"," 400"," 410"," 421"," 433"," 445"," 458"," 472",
            " 486"," 500"," 520"," 540"," 550"," 570"," 600"," 620"," 650"," 670",
            " 700"," 740"," 770"," 810"," 860"," 910"," 960","1000","1100","1200",
            "1300","1400","1500","1700","2000","2100","2500","3000","4000","5000",
            "7000","----","----","----","----","----","----","----","----","----",
            "----","----","----","----","----","----","----","----","----","----",
            "----","----","----","----","----","----","----","----","----","----",
            "----","----","----","----","----","----","----","----","----","----",
            "----","----","----","----","----","----","----","----","----","----",
            "----","----","----","----","----","----","----","----","----","----",
            "----","----","----","----","----","----","----","----","----","----",
            "----","----","----","----","----","----","----","----","----","----",
            "----","----","----","----","----","----","----","----","----","----",
            "----","----","----","----","----","----","----","----","----","----",
            "----","----","----","----","----","----","----","----","----","----",
            "----","----","----","----","----","----","----","----","----","----",
            "----","----","----","----","----","----","----","----","----","----",
            "----","----","----","----","----","----","----","----","----","----",
            "----","----","----","----","----","----","----","----","----","----",
            "----","----","----","----","----","----","----","----","----","----",
            "----","----","----","----","----","----","----","----","----","----",
            "----","----","----","----","----","----","----","----","----","----",
            "----","----","----","----","----","----","----","----","----","----",
            "----","----","----","----","----","----","----","----","----","----",
            "----","----","----","----","----","----","----","----","----","----",
            "----","----","----","----","----","----","----","----","----","----",
            "----","----","----","----","----","----","----","----","----","----",
            "----","----","----","----","----","----","----","----","----","----",
            "----","----","----","----","----","----","----","----","----","----",
            "----","----","----",
        };

        // PALのスイッチの位置と、サーボ周波数のテキスト表記の対応リスト
        public static string[] ecs_freq_pal = {
            " 25.0","----","----","----","----","----","----","----","----"," 25.4",
            " 25.4", " 25.5", " 25.5", " 25.6", " 25.6", " 25.6", " 25.7", " 25.7",
            " 25.8", " 25.8", " 25.9", " 25.9", " 25.9", " 26.0", " 26.0", " 26.1",
            " 26.1", " 26.2", " 26.2", " 26.2", " 26.3", " 26.3", " 26.4", " 26.4",
            " 26.5", " 26.5", " 26.6", " 26.6", " 26.6", " 26.7", " 26.7", " 26.8",
            " 26.8", " 26.9", " 26.9", " 27.0", " 27.0", " 27.1", " 27.1", " 27.2",
            " 27.2", " 27.3", " 27.3", " 27.3", " 27.4", " 27.4", " 27.5", " 27.5",
            " 27.6", " 27.6", " 27.7", " 27.7", " 27.8", " 27.8", " 27.9", " 27.9",
            " 28.0", " 28.0", " 28.1", " 28.1", " 28.2", " 28.2", " 28.3", " 28.3",
            " 28.4", " 28.4", " 28.5", " 28.6", " 28.6", " 28.7", " 28.7", " 28.8",
            " 28.8", " 28.9", " 28.9", " 29.0", " 29.0", " 29.1", " 29.1", " 29.2",
            " 29.3", " 29.3", " 29.4", " 29.4", " 29.5", " 29.5", " 29.6", " 29.6",
            " 29.7", " 29.8", " 29.8", " 29.9", " 29.9", " 30.0", " 30.0", " 30.1",
            " 30.2", " 30.2", " 30.3", " 30.3", " 30.4", " 30.5", " 30.5", " 30.6",
            " 30.6", " 30.7", " 30.8", " 30.8", " 30.9", " 30.9", " 31.0", " 31.1",
            " 31.1", " 31.2", " 31.2", " 31.3", " 31.4", " 31.4", " 31.5", " 31.6",
            " 31.6", " 31.7", " 31.8", " 31.8", " 31.9", " 32.0", " 32.0", " 32.1",
            " 32.1", " 32.2", " 32.3", " 32.3", " 32.4", " 32.5", " 32.6", " 32.6",
            " 32.7", " 32.8", " 32.8", " 32.9", " 33.0", " 33.0", " 33.1", " 33.2",
            " 33.2", " 33.3", " 33.4", " 33.5", " 33.5", " 33.6", " 33.7", " 33.8",
            " 33.8", " 33.9", " 34.0", " 34.0", " 34.1", " 34.2", " 34.3", " 34.3",
            " 34.4", " 34.5", " 34.6", " 34.7", " 34.7", " 34.8", " 34.9", " 35.0",
            " 35.0", " 35.1", " 35.2", " 35.3", " 35.4", " 35.4", " 35.5", " 35.6",
            " 35.7", " 35.8", " 35.8", " 35.9", " 36.0", " 36.1", " 36.2", " 36.3",
            " 36.3", " 36.4", " 36.5", " 36.6", " 36.7", " 36.8", " 36.9", " 37.0",
            " 37.0", " 37.1", " 37.2", " 37.3", " 37.4", " 37.5", " 37.6", " 37.7",
            " 37.8", " 37.9", " 37.9", " 38.0", " 38.1", " 38.2", " 38.3", " 38.4",
            " 38.5", " 38.6", " 38.7", " 38.8", " 38.9", " 39.0", " 39.1", " 39.2",
            " 39.3", " 39.4", " 39.5", " 39.6", " 39.7", " 39.8", " 39.9", " 40.0",
            " 40.1", " 40.2", " 40.3", " 40.4", " 40.5", " 40.6", " 40.7", " 40.8",
            " 40.9", " 41.0", " 41.1", " 41.3", " 41.4", " 41.5", " 41.6", " 41.7",
            " 41.8", " 41.9", " 42.0", " 42.1", " 42.3", " 42.4", " 42.5", " 42.6",
            " 42.7", " 42.8", " 43.0", " 43.1", " 43.2", " 43.3", " 43.4", " 43.6",
            " 43.7", " 43.8", " 43.9", " 44.1", " 44.2", " 44.3", " 44.4", " 44.6",
            " 44.7", " 44.8", " 44.9", " 45.1", " 45.2", " 45.3", " 45.5", " 45.6",
            " 45.7", " 45.9", " 46.0", " 46.1", " 46.3", " 46.4", " 46.6", " 46.7",
            " 46.8", " 47.0", " 47.1", " 47.3", " 47.4", " 47.5", " 47.7", " 47.8",
            " 48.0", " 48.1", " 48.3", " 48.4", " 48.6", " 48.7","----","----",
            "----","----","----","----","----","----","----","----","----","----",
            "----","----","----","----","----","----","----","----","----","----",
            "----","----","----","----","----","----","----","----","----","----",
            "----","----","----","----","----","----","----","----","----","----",
            "----","----","----","----","----","----","----","----","----","----",
            "----","----","----","----","----","----","----","----","----","----",
            "----","----","----","----","----","----","----","----","----","----",
            "----","----","----","----","----","----","----","----","----","----",
            "----","----","----","----","----","----","----","----","----","----",
            "----","----","----","----","----","----","----","----","----","----",
            "----","----","----","----","----","----","----","----","----","----",
            "----","----","----","----","----","----","----","----","----","----",
            "----","----","----","----","----","----","----","----","----","----",
            "----","----","----","----","----","----","----","----","----","----",
            "----","----","----","----","----","----","----","----","----","----",
            "----","----","----","----","----","----","----","----","----","----",
            "----","----","----","----","----","----","----","----","----","----",
            "----","----","----","----","----","----","----","----","----","----",
            "----","----","----","----","----","----","----","----","----","----",
            "----","----","----","----","----","----","----","----","----","----",
            "----","----","----","----","----",
            " 50.0"," 50.2"," 50.4"," 50.6"," 50.7"," 50.9"," 51.1"," 51.2"," 51.4"," 51.6",
            " 51.7"," 51.9"," 52.1"," 52.2"," 52.4"," 52.6"," 52.8"," 53.0"," 53.1"," 53.3",
            " 53.5"," 53.7"," 53.9"," 54.1"," 54.2"," 54.4"," 54.6"," 54.8"," 55.0"," 55.2",
            " 55.4"," 55.6"," 55.8"," 56.0"," 56.2"," 56.4"," 56.6"," 56.8"," 57.0"," 57.2",
            " 57.4"," 57.7"," 57.9"," 58.1"," 58.3"," 58.5"," 58.7"," 59.0"," 59.2"," 59.4",
            " 59.6"," 59.9"," 60.1"," 60.3"," 60.6"," 60.8"," 61.0"," 61.3"," 61.5"," 61.8",
            " 62.0"," 62.3"," 62.5"," 62.8"," 63.0"," 63.3"," 63.5"," 63.8"," 64.1"," 64.3",
            " 64.6"," 64.8"," 65.1"," 65.4"," 65.7"," 65.9"," 66.2"," 66.5"," 66.8"," 67.1",
            " 67.4"," 67.7"," 68.0"," 68.3"," 68.6"," 68.9"," 69.2"," 69.5"," 69.8"," 70.1",
            " 70.4"," 70.7"," 71.1"," 71.4"," 71.7"," 72.0"," 72.4"," 72.7"," 73.0"," 73.4",
            " 73.7"," 74.1"," 74.4"," 74.8"," 75.2"," 75.5"," 75.9"," 76.3"," 76.6"," 77.0",
            " 77.4"," 77.8"," 78.2"," 78.6"," 79.0"," 79.4"," 79.8"," 80.2"," 80.6"," 81.0",
            " 81.4"," 81.9"," 82.3"," 82.7"," 83.2"," 83.6"," 84.1"," 84.5"," 85.0"," 85.4",
            " 85.9"," 86.4"," 86.9"," 87.4"," 87.9"," 88.3"," 88.9"," 89.4"," 89.9"," 90.4",
            " 90.9"," 91.5"," 92.0"," 92.5"," 93.1"," 93.6"," 94.2"," 94.8"," 95.4"," 96.0",
            " 96.5"," 97.1"," 97.8"," 98.4"," 99.0"," 99.6"," 100"," 101"," 102"," 102",
            " 103"," 104"," 104"," 105"," 106"," 106"," 107"," 108"," 109"," 109",
            " 110"," 111"," 112"," 113"," 113"," 114"," 115"," 116"," 117"," 118",
            " 119"," 119"," 120"," 121"," 122"," 123"," 124"," 125"," 126"," 127",
            " 128"," 129"," 130"," 132"," 133"," 134"," 135"," 136"," 137"," 139",
            " 140"," 141"," 142"," 144"," 145"," 146"," 148"," 149"," 151"," 152",
            " 154"," 155"," 157"," 158"," 160"," 161"," 163"," 165"," 167"," 168",
            " 170"," 172"," 174"," 176"," 178"," 180"," 182"," 184"," 187"," 189",
            " 191"," 193"," 196"," 198"," 201"," 204"," 206"," 209"," 212"," 215",
            " 218"," 221"," 224"," 227"," 231"," 234"," 238"," 241"," 245"," 250",
            " 253"," 257"," 261"," 266"," 271"," 275"," 280"," 285"," 291"," 296",
            " 302"," 308"," 314"," 320"," 327"," 334"," 341"," 349"," 357"," 365",
            " 374"," 383"," 393"," 403"," 414"," 425"," 437"," 450"," 463"," 477",
            " 492"," 500"," 530"," 540"," 560"," 580"," 610"," 630"," 660"," 690",
            " 720"," 750"," 790"," 830"," 880"," 930","1000","1050","1100","1200",
            "1300","1500","1600","1800","2000","2300","2700","3000","4000","6000",
            "9000","----","----","----","----","----","----","----","----","----",
            "----","----","----","----","----","----","----","----","----","----",
            "----","----","----","----","----","----","----","----","----","----",
            "----","----","----","----","----","----","----","----","----","----",
            "----","----","----","----","----","----","----","----","----","----",
            "----","----","----","----","----","----","----","----","----","----",
            "----","----","----","----","----","----","----","----","----","----",
            "----","----","----","----","----","----","----","----","----","----",
            "----","----","----","----","----","----","----","----","----","----",
            "----","----","----","----","----","----","----","----","----","----",
            "----","----","----","----","----","----","----","----","----","----",
            "----","----","----","----","----","----","----","----","----","----",
            "----","----","----","----","----","----","----","----","----","----",
            "----","----","----","----","----","----","----","----","----","----",
            "----","----","----","----","----","----","----","----","----","----",
            "----","----","----","----","----","----","----","----","----","----",
            "----","----","----","----","----","----","----","----","----","----",
            "----","----","----","----","----","----","----","----","----","----",
            "----","----","----","----","----","----","----","----","----","----",
            "----","----","----","----","----","----","----","----","----","----",
            "----","----","----",
        };

        /// <summary>
        /// Singular points pair a setting with an exact frequency that get_mf_ecs_frequency returns
        /// before any range test. For entry 4, setting 563 lies between the frame max 562 and the
        /// field min 564, and setting 0 lies below the frame min 1, so both results can only come
        /// from this table.
        /// </summary>
        public static ECS_SingularPoint[] ecs_1080_60I_singular_point = {
            new ECS_SingularPoint() { data =    0, freq = 30000},
            new ECS_SingularPoint() { data =  563, freq = 60000}
        };

        /// <summary>
        /// Same settings and frequencies as the 60i table; entry 5 differs from entry 4 only in
        /// sys_clock, so the two end points display the same text.
        /// </summary>
        public static ECS_SingularPoint[] ecs_1080_59I_singular_point = {
            new ECS_SingularPoint() { data =    0, freq = 30000},
            new ECS_SingularPoint() { data =  563, freq = 60000}

        };

        /// <summary>
        /// Entry 6 keeps the same two settings, 0 and 563, but maps them to 25000 and 50000.
        /// </summary>
        public static ECS_SingularPoint[] ecs_1080_50I_singular_point = {
            new ECS_SingularPoint() { data =    0, freq = 25000},
            new ECS_SingularPoint() { data =  563, freq = 50000}
        };

        /// <summary>
        /// Each progressive format has one singular point at setting 0, which its frame range
        /// starting at 1 excludes. Setting 0 therefore shows this base frequency rather than
        /// ecs_irregular_str.
        /// </summary>
        public static ECS_SingularPoint[] ecs_1080_30P_singular_point = {
            new ECS_SingularPoint() { data =    0, freq = 30000}
        };
        
        /// <summary>
        /// Same point as the 30p table; entries 7 and 8 differ only in sys_clock.
        /// </summary>
        public static ECS_SingularPoint[] ecs_1080_29P_singular_point = {
            new ECS_SingularPoint() { data =    0, freq = 30000}
        };

        /// <summary>
        /// Base for entry 9. Entry 14 has the same range parameters as entry 9 but uses the 50p
        /// table, so setting 0 shows 50000 there instead of 25000.
        /// </summary>
        public static ECS_SingularPoint[] ecs_1080_25P_singular_point = {
            new ECS_SingularPoint() { data =    0, freq = 25000}
        };

        /// <summary>
        /// Base for entry 10; entry 11 uses the 23p table, which has the same 24000, and differs
        /// from entry 10 only in sys_clock.
        /// </summary>
        public static ECS_SingularPoint[] ecs_1080_24P_singular_point = {
            new ECS_SingularPoint() { data =    0, freq = 24000}
        };

        public static ECS_SingularPoint[] ecs_1080_23P_singular_point = {
            new ECS_SingularPoint() { data =    0, freq = 24000}
        };
        /// <summary>
        /// Entry 12 has the same range parameters as entry 7, but this table gives setting 0 the
        /// value 60000 instead of 30000.
        /// </summary>
        public static ECS_SingularPoint[] ecs_1080_60P_singular_point = {
            new ECS_SingularPoint() { data =    0, freq = 60000}
        };

        /// <summary>
        /// Shares 60000 with the 60p table; entry 13 differs from entry 12 only in sys_clock.
        /// </summary>
        public static ECS_SingularPoint[] ecs_1080_59P_singular_point = {
            new ECS_SingularPoint() { data =    0, freq = 60000}

        };

        public static ECS_SingularPoint[] ecs_1080_50P_singular_point = {
            new ECS_SingularPoint() { data =    0, freq = 50000}
        };

        /// <summary>
        /// Entry 17 has a frame min of 263, a frame max of 0 and a field min of 264, so setting 263
        /// reaches 60000 only through this table. Settings 1 to 262 fall below the frame min and
        /// yield zero, which Convert shows as ecs_irregular_str.
        /// </summary>
        public static ECS_SingularPoint[] ecs_NTSC_59I_singular_point = {
            new ECS_SingularPoint() { data =    0, freq = 30000},
            new ECS_SingularPoint() { data =  263, freq = 60000}
        };

        /// <summary>
        /// Entry 18 follows the same pattern as entry 17: frame min 313 and field min 314, so 313
        /// resolves only through this table and settings 1 to 312 yield zero.
        /// </summary>
        public static ECS_SingularPoint[] ecs_PAL_50I_singular_point = {
            new ECS_SingularPoint() { data =    0, freq = 25000},
            new ECS_SingularPoint() { data =  313, freq = 50000}
        };
        
        /// <summary>
        /// Entries 19 to 21 start their frame ranges at 1, so these one-entry tables give the only
        /// result for setting 0.
        /// </summary>
        public static ECS_SingularPoint[] ecs_NTSC_29P_singular_point = {
            new ECS_SingularPoint() { data =    0, freq = 30000}
        };

        public static ECS_SingularPoint[] ecs_NTSC_23P_singular_point = {
            new ECS_SingularPoint() { data =    0, freq = 24000}
        };

        public static ECS_SingularPoint[] ecs_PAL_25P_singular_point = {
            new ECS_SingularPoint() { data =    0, freq = 25000}
        };

        /// <summary>
        /// Indexed by the integer value of the format. Convert reads it only when that value is
        /// from 0 to Length minus 1, which covers 22 entries here. Each entry holds an inclusive
        /// frame range and an inclusive field range, which get_mf_ecs_frequency tests in that order
        /// after the singular points. Each range also carries the sys_clock, H_clock and offset
        /// used for settings inside it.
        /// </summary>
        public static ECS_Information[] ecs_info_table = {
            // 0, Undefined
            new ECS_Information() { 
                // An Undefined entry sets min to INT_MAX and max to 0 for both ranges and has no
                // singular table, so every non-negative setting ends at zero and Convert shows
                // ecs_irregular_str. Entries 7 to 16 and 19 to 21 that define formats use the same
                // shape for their unused field range.
                frame = new ECS_CalcParameters() { min = (int)ECS_LIMIT.INT_MAX, max = 0,  sys_clock=0,           H_clock = 0,    offset = 1 },
                field = new ECS_CalcParameters() { min = (int)ECS_LIMIT.INT_MAX, max = 0,  sys_clock=0,           H_clock = 0,    offset = 1 },
                singular_table = null
            },

            // 1, Undefined
            new ECS_Information() { 
                frame = new ECS_CalcParameters() { min = (int)ECS_LIMIT.INT_MAX, max = 0,  sys_clock=0,           H_clock = 0,    offset = 1 },
                field = new ECS_CalcParameters() { min = (int)ECS_LIMIT.INT_MAX, max = 0,  sys_clock=0,           H_clock = 0,    offset = 1 },
                singular_table = null
            },

            // 2, Undefined
            new ECS_Information() { 
                frame = new ECS_CalcParameters() { min = (int)ECS_LIMIT.INT_MAX, max = 0,  sys_clock=0,           H_clock = 0,    offset = 1 },
                field = new ECS_CalcParameters() { min = (int)ECS_LIMIT.INT_MAX, max = 0,  sys_clock=0,           H_clock = 0,    offset = 1 },
                singular_table = null
            },

            // 3, Undefined
            new ECS_Information() { 
                frame = new ECS_CalcParameters() { min = (int)ECS_LIMIT.INT_MAX, max = 0,  sys_clock=0,           H_clock = 0,    offset = 1 },
                field = new ECS_CalcParameters() { min = (int)ECS_LIMIT.INT_MAX, max = 0,  sys_clock=0,           H_clock = 0,    offset = 1 },
                singular_table = null
            },

            // 4, 1080/60i
            new ECS_Information() { 
                frame = new ECS_CalcParameters() { min = 1, max = 562, sys_clock=74250000,           H_clock = 2200,    offset = 2475679 },
                field = new ECS_CalcParameters() { min = 564, max = 1125, sys_clock=74250000,           H_clock = 2200,    offset = 2476779 },
                singular_table = ecs_1080_60I_singular_point
            },
    
            // 5, 1080/59i
            new ECS_Information() { 
                frame = new ECS_CalcParameters() { min = 1, max = 562, sys_clock=74175824,           H_clock = 2200,    offset = 2475679 },
                field = new ECS_CalcParameters() { min = 564, max = 1125, sys_clock=74175824,           H_clock = 2200,    offset = 2476779 },
                singular_table = ecs_1080_59I_singular_point
            },

            // 6, 1080/50i
            new ECS_Information() { 
                frame = new ECS_CalcParameters() { min = 1, max = 562, sys_clock=74250000,           H_clock = 2640,    offset = 2968613 },
                field = new ECS_CalcParameters() { min = 564, max = 1125, sys_clock=74250000,           H_clock = 2640,    offset = 2969933 },
                singular_table = ecs_1080_50I_singular_point
            },
            
            // 7, 1080/30p
            new ECS_Information() { 
                frame = new ECS_CalcParameters() { min = 1, max = 1124, sys_clock=74250000,           H_clock = 2200,    offset = 2475640 },
                field = new ECS_CalcParameters() { min = (int)ECS_LIMIT.INT_MAX, max = 0,  sys_clock=0,           H_clock = 0,    offset = 1 },
                singular_table = ecs_1080_30P_singular_point
            },

            // 8, 1080/29p
            new ECS_Information() { 
                frame = new ECS_CalcParameters() { min = 1, max = 1124, sys_clock=74175824,           H_clock = 2200,    offset = 2475640 },
                field = new ECS_CalcParameters() { min = (int)ECS_LIMIT.INT_MAX, max = 0,  sys_clock=0,           H_clock = 0,    offset = 1 },
                singular_table = ecs_1080_29P_singular_point
            },

            // 9, 1080/25p
            new ECS_Information() { 
                frame = new ECS_CalcParameters() { min = 1, max = 1124, sys_clock=74250000,           H_clock = 2640,    offset = 2970376 },
                field = new ECS_CalcParameters() { min = (int)ECS_LIMIT.INT_MAX, max = 0,  sys_clock=0,           H_clock = 0,    offset = 1 },
                singular_table = ecs_1080_25P_singular_point
            },

            // 10, 1080/24p
            new ECS_Information() { 
                frame = new ECS_CalcParameters() { min = 1, max = 1124, sys_clock=74250000,           H_clock = 2750,    offset = 3094538 },
                field = new ECS_CalcParameters() { min = (int)ECS_LIMIT.INT_MAX, max = 0,  sys_clock=0,           H_clock = 0,    offset = 1 },
                singular_table = ecs_1080_24P_singular_point
            },

            // 11, 1080/23p
            new ECS_Information() { 
                frame = new ECS_CalcParameters() { min = 1, max = 1124, sys_clock=74175824,           H_clock = 2750,    offset = 3094538 },
                field = new ECS_CalcParameters() { min = (int)ECS_LIMIT.INT_MAX, max = 0,  sys_clock=0,           H_clock = 0,    offset = 1 },
                singular_table = ecs_1080_23P_singular_point
            },

            // 12, 1080/60p
            new ECS_Information() { 
                frame = new ECS_CalcParameters() { min = 1, max = 1124, sys_clock=74250000,           H_clock = 2200,    offset = 2475640 },
                field = new ECS_CalcParameters() { min = (int)ECS_LIMIT.INT_MAX, max = 0,  sys_clock=0,           H_clock = 0,    offset = 1 },
                singular_table = ecs_1080_60P_singular_point
            },

            // 13, 1080/59p
            new ECS_Information() { 
                frame = new ECS_CalcParameters() { min = 1, max = 1124, sys_clock=74175824,           H_clock = 2200,    offset = 2475640 },
                field = new ECS_CalcParameters() { min = (int)ECS_LIMIT.INT_MAX, max = 0,  sys_clock=0,           H_clock = 0,    offset = 1 },
                singular_table = ecs_1080_59P_singular_point
             },

            // 14, 1080/50p
            new ECS_Information() { 
                frame = new ECS_CalcParameters() { min = 1, max = 1124, sys_clock=74250000,           H_clock = 2640,    offset = 2970376 },
                field = new ECS_CalcParameters() { min = (int)ECS_LIMIT.INT_MAX, max = 0,  sys_clock=0,           H_clock = 0,    offset = 1 },
                singular_table = ecs_1080_50P_singular_point
            },
            
            // 15, Undefined
            new ECS_Information() { 
                frame = new ECS_CalcParameters() { min = (int)ECS_LIMIT.INT_MAX, max = 0,  sys_clock=0,           H_clock = 0,    offset = 1 },
                field = new ECS_CalcParameters() { min = (int)ECS_LIMIT.INT_MAX, max = 0,  sys_clock=0,           H_clock = 0,    offset = 1 },
                singular_table = null
            },

            // 16, Undefined
            new ECS_Information() { 
                frame = new ECS_CalcParameters() { min = (int)ECS_LIMIT.INT_MAX, max = 0,  sys_clock=0,           H_clock = 0,    offset = 1 },
                field = new ECS_CalcParameters() { min = (int)ECS_LIMIT.INT_MAX, max = 0,  sys_clock=0,           H_clock = 0,    offset = 1 },
                singular_table = null
            },

            // 17, 480/60i
            new ECS_Information() { 
                frame = new ECS_CalcParameters() { min = 263, max = 0,  sys_clock=0,           H_clock = 0,    offset = 1 },
                field = new ECS_CalcParameters() { min = 264, max = 525, sys_clock = 36000000,     H_clock = 2288,    offset = 1202542 },
                singular_table = ecs_NTSC_59I_singular_point
            },

            // 18, 576/50i
            new ECS_Information() { 
                frame = new ECS_CalcParameters() { min = 313, max = 0,  sys_clock=0,           H_clock = 0,    offset = 1 },
                field = new ECS_CalcParameters() { min = 314, max = 625, sys_clock = 36000000,    H_clock = 2304,    offset = 1441342 },
                singular_table = ecs_PAL_50I_singular_point
            },

            // 19, 480/30p
            new ECS_Information() { 
                frame = new ECS_CalcParameters() { min = 1, max = 525, sys_clock = 36000000,   H_clock = 2288,    offset = 1202152 },
                field = new ECS_CalcParameters() { min = (int)ECS_LIMIT.INT_MAX, max = 0,  sys_clock=0,           H_clock = 0,    offset = 1 },
                singular_table = ecs_NTSC_29P_singular_point
            },

            // 20, 480/24p
            new ECS_Information() { 
                frame = new ECS_CalcParameters() { min = 1, max = 525, sys_clock=36000000,           H_clock = 2860,    offset = 1502452 },
                field = new ECS_CalcParameters() { min = (int)ECS_LIMIT.INT_MAX, max = 0,  sys_clock=0,           H_clock = 0,    offset = 1 },
                singular_table = ecs_NTSC_23P_singular_point
            },

            // 21, 576/25p
           new ECS_Information() { 
                frame = new ECS_CalcParameters() { min = 1, max = 625, sys_clock=36000000,           H_clock = 2304,    offset = 1440952 },
                field = new ECS_CalcParameters() { min = (int)ECS_LIMIT.INT_MAX, max = 0,  sys_clock=0,           H_clock = 0,    offset = 1 },
                singular_table = ecs_PAL_25P_singular_point
            },
        };
        #endregion

        /// <summary>
        /// Returns a string on every path: the empty string for an invalid setting, otherwise a
        /// fallback text, a table entry or a computed frequency. BCF_UNDEFINITION, BCF_UNKNOWN,
        /// BCF_NTSC and BCF_PAL have their own cases, so those four formats never reach
        /// ecs_info_table.
        /// </summary>
        public object Convert(object[] values, Type targetType, object parameter, System.Globalization.CultureInfo culture) {

            // The cast is not checked, so values[0] must be a CnaShortValue; any other object
            // makes the cast throw during binding.
            CnaShortValue value = (CnaShortValue)values[0];
            // This initial value is always replaced by one of the two branches below.
            CHU_BloadCastFormatType vf = CHU_BloadCastFormatType.BCF_UNDEFINITION;
            // A non-null ConverterParameter takes priority, so values[1] is not read and the
            // MultiBinding may supply only the setting. Whichever source is used must unbox to
            // CHU_BloadCastFormatType, or the cast throws.
            if (parameter != null) {
                vf = (CHU_BloadCastFormatType)parameter;
            } else {
                // Without a parameter, the format comes from the second binding, so values must
                // then have at least two elements.
                vf = (CHU_BloadCastFormatType)values[1];
            }

            string str = "";
            // An invalid value returns the empty string, not ecs_null_str. On screen this is
            // distinct from the four spaces shown for BCF_UNDEFINITION.
            if (value.m_valid) {

                // NTSC and PAL text comes straight from the string tables, with no rounding; every
                // other format goes through the default branch.
                switch (vf) {
                    case CHU_BloadCastFormatType.BCF_UNDEFINITION:
                        str = ecs_null_str;
                        break;

                    case CHU_BloadCastFormatType.BCF_UNKNOWN:
                        str = ecs_unknown_str;
                        break;

                    case CHU_BloadCastFormatType.BCF_NTSC:
                        // The range check keeps the index inside the table. For example, 7 gives "
                        // 30.4", 1 gives the stored "----", and -1 or 1024 give ecs_irregular_str.
                        if (value.m_value >= (int)ECS_RANGE.ECS_NTSC_MIN && value.m_value <= (int)ECS_RANGE.ECS_NTSC_MAX) {
                            str = ecs_freq_ntsc[value.m_value];
                        } else {
                            str = ecs_irregular_str;
                        }
                        break;

                    case CHU_BloadCastFormatType.BCF_PAL:
                        // PAL follows the same bounds pattern; for example, index 0 gives " 25.0"
                        // and index 9 gives " 25.4".
                        if (value.m_value >= (int)ECS_RANGE.ECS_PAL_MIN && value.m_value <= (int)ECS_RANGE.ECS_PAL_MAX) {
                            str = ecs_freq_pal[value.m_value];
                        } else {
                            str = ecs_irregular_str;
                        }
                        break;

                    default:
                        // Guards the array index for formats without a dedicated case. A format
                        // whose integer value is negative, or at or past ecs_info_table.Length,
                        // shows ecs_unknown_str rather than throwing.
                        if (0 <= (int)vf && (int)vf < ecs_info_table.Length) {
                            // A zero result means the setting is negative, falls outside both
                            // ranges of the entry, or belongs to an Undefined entry; Convert
                            // treats zero as having no frequency to show.
                            uint freq = get_mf_ecs_frequency(value.m_value, vf);
                            if (freq != 0) {
                                // Rounding runs before formatting, so the band chosen in
                                // ltoa_mf_ecs_frequency depends on the rounded value. For example,
                                // 1080/60i setting 1 computes 30018 and rounds to 30020.
                                uint rounded_freq = round_mf_ecs_frequency(freq);
                                str = ltoa_mf_ecs_frequency(rounded_freq);
                            } else {
                                // Any zero from get_mf_ecs_frequency shows this text, including
                                // every setting for the Undefined entries 0 to 3, 15 and 16.
                                str = ecs_irregular_str;
                            }
                        } else {
                            // A format past the table shows the same text as BCF_UNKNOWN, not
                            // ecs_irregular_str.
                            str = ecs_unknown_str;
                        }
                        break;
                }
            }

            // Returned as object, as IMultiValueConverter requires; the bound target receives the
            // string.
            return str;
        }

        #region 表示のための内部ルーチン

        // MFのECS周波数計算
        // 変数として ECS_Information ecs_info_table[format_type].singular_table を使用。
        private uint get_mf_ecs_frequency(int d, CHU_BloadCastFormatType format_type) {
            // Returns zero for every failure, so Convert only has to test one value. It rejects
            // negative settings, returns an exact singular frequency if one matches, then tests
            // the frame range and the field range in order, each inclusive, and computes with the
            // parameters of the range that matches.
            uint freq = 0;

            // A negative setting skips every test and falls to the final return of zero; this also
            // keeps the later casts to uint from wrapping a negative value.
            if (d >= 0) {
                // Convert has already checked format_type against the table length, so this index
                // is not checked again.
                ECS_Information ei = ecs_info_table[(int)format_type];

                // The null test lets Undefined entries skip the scan. The first match wins, so if
                // a setting appeared twice in a table, its earlier frequency would be returned.
                for (int i = 0; ei.singular_table != null && i < ei.singular_table.Count(); i++) {
                    // Matches only the exact setting; neighbouring settings go through the
                    // formula.
                    if (ei.singular_table[i].data == d) {
                        return ei.singular_table[i].freq;
                    }
                }

                // The ranges are tested as a ladder: below frame.min, inside frame, the gap before
                // field.min, inside field, and above. For 1080/60i, settings 0 and 563 are
                // singular, 1 to 562 use frame, 564 to 1125 use field, and 1126 and above return
                // zero.
                if (d < ei.frame.min) {
                    return freq; // representation is impossible below the range. NG
                } else if (d <= ei.frame.max) {
                    // Example for 1080/60i setting 1: tmp = 2475679 - 2200 = 2473479; 74250000 /
                    // 2473479 = 30 with remainder 45630; 45630000 / 2473479 = 18, so the result is
                    // 30018.
                    freq = calc_mf_ecs_frequency((uint)d, ei.frame.sys_clock, ei.frame.H_clock, ei.frame.offset, (uint)ECS_RATE.ECS_FREQ_RATE);
                    return freq; // Normal freq range OK
                } else if (d < ei.field.min) {
                    return freq; // Between two ranges. NG
                } else if (d <= ei.field.max) {
                    // Example for 480/60i setting 264: tmp = 1202542 - 2288 * 264 = 598510;
                    // 36000000 / 598510 = 60 with remainder 89400; 89400000 / 598510 = 149, giving
                    // 60149. Entry 17 has frame.max 0, so its frame parameters never reach the
                    // computation.
                    freq = calc_mf_ecs_frequency((uint)d, ei.field.sys_clock, ei.field.H_clock, ei.field.offset, (uint)ECS_RATE.ECS_FREQ_RATE);
                    return freq; // Normal freq range OK
                }
            }
            // Reached for negative settings and for settings that pass every range test without
            // matching.
            return freq; // representation is impossible above the range NG
        }

        // 周波数を計算する基本関数
        private uint calc_mf_ecs_frequency(uint data, uint fclk, uint hclk, uint offset, uint rate) {
            // Computes fclk times rate divided by (offset minus hclk times data), truncated, in
            // unsigned arithmetic. It never forms fclk times rate as one product, which for
            // 74250000 and 1000 would not fit in a uint.
            uint freq;
            uint quotient, remainder;

            // The divisor shrinks as data grows, so larger settings give higher frequencies. For
            // example, for 1080/24p setting 1124, tmp = 3094538 - 3091000 = 3538.
            uint tmp = offset - (hclk * data);

            // 周波数は，整数部と小数点部に分けて計算する。
            // singular points are calculated beforehand. so no error occurs by division by zero!
            quotient = fclk / tmp;
            // This equals fclk modulo tmp, so it is below tmp and the fractional term below stays
            // under rate.
            remainder = fclk - quotient * tmp;

            // The integer part scaled by rate plus the truncated fractional part. Continuing the
            // 1080/24p example: 74250000 / 3538 = 20986 with remainder 1532, and 1532000 / 3538 =
            // 433, giving 20986433.
            freq = quotient * rate + (remainder * rate / tmp);

            // group delay adjustment for delay line does NOT apply! because 1(D) addition is NOT done in the MF logic itself.
            return freq;
        }

        // mf_ecs_round() で，周波数の桁位置によって丸めを行う
        private uint round_mf_ecs_frequency(uint freq) {
            // Rounds half up to a step that grows with the value: tens below 100000, hundreds
            // below 200000, thousands below 600000, ten thousands below 2000000, hundred thousands
            // below 5000000, and millions above that. Each band adds half its step before the
            // integer division and multiplies back, so the result stays on the same scale.
            uint ret_freq;

        // <<COMMON>> is set ON around FREQUENCY impossible to appear on a U-matic's deck meter. e.g. "36.4"
            if (freq < 100000) {
                // Example: 30018 + 5 = 30023, / 10 = 3002, times 10 gives 30020. A value such as
                // 99996 rounds up to 100000, which ltoa_mf_ecs_frequency then formats in its
                // middle band.
                ret_freq = ((freq + 5) / 10);                 // pre-rounding to single place
                ret_freq *= 10;
            } else if (freq < 200000) {
        // <<COMMON>> is set ON around FREQUENCY impossible to appear on a U-matic's deck meter. e.g. "166.4"
                ret_freq = ((freq + 50) / 100);                 // pre-rounding to double place. for the safety, 36.45 -> 36.5 -> 370 is not done.
                // Example: 123456 + 50 = 123506, / 100 = 1235, giving 123500.
                ret_freq *= 100;
            } else if (freq < 600000) {
                // Example: 456789 + 500 = 457289, / 1000 = 457, giving 457000.
                ret_freq = ((freq + 500) / 1000);               // pre-rounding to triple place
                ret_freq *= 1000;
            } else if (freq < 2000000) {
                // Example: 1234567 + 5000 = 1239567, / 10000 = 123, giving 1230000.
                ret_freq = ((freq + 5000) / 10000);             // pre-rounding to quadruple place
                ret_freq *= 10000;
            } else if (freq < 5000000) {
                // Example: 3456789 + 50000 = 3506789, / 100000 = 35, giving 3500000.
                ret_freq = ((freq + 50000) / 100000);           // pre-rounding to quint place
                ret_freq *= 100000;
            } else {
                // Example from the 1080/24p trace: 20986433 + 500000 = 21486433, / 1000000 = 21,
                // giving 21000000.
                ret_freq = ((freq + 500000) / 1000000);         // pre-rounding to sext place
                ret_freq *= 1000000;
            }
            return ret_freq;
        }
        // mf_ecs_freq_ltoa ()では，MF機種での各桁位置に合わせて，
        // 小数点を付け加えたり，10進数に変換する。
        // 1000以下の数字では小数点付きで，4桁以上の数字では小数点なしで出力する
        private string ltoa_mf_ecs_frequency(uint freq) {
            // Picks the last argument to ConverterUtil.real_to_fstr from the band of the rounded
            // value: 2 below 100000, 1 from 100000 up to but not including 1000000, and 0 from
            // 1000000 up. On the three-decimal scale, these thresholds correspond to 100 and 1000.
            string freq_str = string.Empty;

            if (freq < 100000) {
               // Receives the singular values such as 30000 and 60000, and rounded results such as
               // 30020 or 60150.
               freq_str = ConverterUtil.real_to_fstr( (int)freq, 3, 2 );
            } else if (freq < 1000000) {
               // Receives rounded values such as 100000, 123500 or 457000; each is cast to int
               // before the call.
               freq_str = ConverterUtil.real_to_fstr( (int)freq, 3, 1 );
            } else {
               // Receives the large results, such as 21000000 from the 1080/24p trace.
               freq_str = ConverterUtil.real_to_fstr( (int)freq, 3, 0 );
            }
            return freq_str;
        }

        #endregion

        /// <summary>
        /// Display only: the text cannot be turned back into a setting and a format, so a TwoWay
        /// binding throws NotSupportedException when the target value changes.
        /// </summary>
        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, System.Globalization.CultureInfo culture) { throw new NotSupportedException(); }
    }
}
