/*
 * Reference to a house image: a local file path and which of the three image kinds it is.
 */
using System.IO;
using ProtoBuf;

namespace HouseCommon
{
    /// <summary>房源图片类型</summary>
    public enum HouseImageEnum
    {
        Normal,
        HouseType,
        Area
    }

    /// <summary>房源图片</summary>
    [ProtoContract]
    public class HouseImage
    {
        /// <summary>本地图片文件路径</summary>
        [ProtoMember(1)]
        public string LocalImage;
        [ProtoMember(2)]
        public HouseImageEnum ImageType;

        /// <summary>导出时的图片名：小区图、户型图在文件名前加上类型，导入时按此名称分类</summary>
        public string HouseLocalName
        {
            get
            {
                // Example: an Area image at C:\img\1.jpg gives 小区1.jpg, a HouseType image gives
                // 户型1.jpg, and a Normal one gives 1.jpg.
                string fileName = Path.GetFileName(LocalImage);
                if (ImageType == HouseImageEnum.Area)
                {
                    return "小区" + fileName;
                }
                if (ImageType == HouseImageEnum.HouseType)
                {
                    return "户型" + fileName;
                }
                return fileName;
            }
        }
    }
}
