/*
 * Holds one house data change record, serializable with protobuf by member tag or as a
 * pipe-delimited line "id|CDate|action|VDate". ToString writes that line using DateFormat, and
 * Create parses it back, returning null for lines it cannot use.
 */
using System;
using ProtoBuf;

namespace DiskCommon
{
    /// <summary>房屋数据变化项</summary>
    [ProtoContract]
    public class HouseDataVersion
    {
        [ProtoMember(1)]
        public int HouseId;
        [ProtoMember(2)]
        public HouseVersionAction Action;
        [ProtoMember(3)]
        public DateTime CDate;
        [ProtoMember(4)]
        public DateTime VDate;

        /// <summary>格式</summary>
        public static readonly string DateFormat = "yyyy-MM-dd HH:mm:ss";

        public override string ToString()
        {
            string format = HouseDataVersion.DateFormat;
            // Field order is id, CDate, action, VDate, and Create reads the same positions, so
            // both must change together.
            return HouseId + "|" + CDate.ToString(format) + "|" + (int)Action + "|" + VDate.ToString(format);
        }

        /// <summary>从字符串创建变化项</summary>
        public static HouseDataVersion Create(string line)
        {
            HouseDataVersion item = null;
            if (!string.IsNullOrEmpty(line))
            {
                string[] data = line.Split('|');
                // A line with any other field count yields null.
                if (data.Length == 4)
                {
                    int houseId = 0;
                    int.TryParse(data[0], out houseId);
                    int action = 0;
                    DateTime? cDate = null;
                    DateTime tempDate;
                    if (DateTime.TryParse(data[1], out tempDate))
                        cDate = tempDate;
                    // An unparseable action stays 0 and is cast to HouseVersionAction without
                    // validation.
                    int.TryParse(data[2], out action);
                    DateTime? vDate = null;
                    if (DateTime.TryParse(data[3], out tempDate))
                        vDate = tempDate;

                    // The DateTime? comparisons are false when a date failed to parse, so
                    // "7|x|1|y" returns null, as does houseId 0.
                    if (houseId > 0 && cDate > DateTime.MinValue && vDate > DateTime.MinValue)
                    {
                        item = new HouseDataVersion();
                        item.HouseId = houseId;
                        item.CDate = cDate.Value;
                        item.Action = (HouseVersionAction)action;
                        item.VDate = vDate.Value;
                    }
                }
            }

            return item;
        }
    }
}
