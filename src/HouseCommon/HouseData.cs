/*
 * House record that protobuf-net serializes by the tag numbers on its fields; HouseDbHelper stores
 * it as a blob, and the disk .dat files carry it. FieldTitles is the column order for DiskHelper's
 * exports and imports. GetField and SetField map each of its twelve titles to one string field,
 * with the same mapping both ways. Changing a tag number makes existing blobs and files read into
 * the wrong field.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace HouseCommon
{
    /// <summary>房源数据</summary>
    [ProtoContract]
    public class HouseData
    {
        /// <summary>导出项的标题，与导出窗口的复选框一致，按此顺序导出和导入</summary>
        public static readonly string[] FieldTitles = { "标题", "小区名称", "户型", "面积", "价格", "朝向", "楼层", "装修", "房龄", "房东", "房东电话", "添加时间" };

        /// <summary>本地数据库中的编号</summary>
        [ProtoMember(1)]
        public int DbId;
        /// <summary>服务器上的编号</summary>
        [ProtoMember(2)]
        public int Id;
        [ProtoMember(3)]
        public bool IsOtherAgent;
        [ProtoMember(4)]
        public DateTime UpdateTime;
        /// <summary>
        /// The image lists start empty, so AllImagesWithoutDefault and Clone work on a newly
        /// created house.
        /// </summary>
        [ProtoMember(5)]
        public List<HouseImage> Images = new List<HouseImage>();
        [ProtoMember(6)]
        public List<HouseImage> HouseTypeImages = new List<HouseImage>();
        [ProtoMember(7)]
        public List<HouseImage> AreaImages = new List<HouseImage>();
        [ProtoMember(8)]
        public string Title;
        [ProtoMember(9)]
        public string AreaName;
        [ProtoMember(10)]
        public string HouseType;
        [ProtoMember(11)]
        public string Acreage;
        [ProtoMember(12)]
        public string Price;
        [ProtoMember(13)]
        public string Orientation;
        [ProtoMember(14)]
        public string Floor;
        [ProtoMember(15)]
        public string Decoration;
        [ProtoMember(16)]
        public string HouseAge;
        [ProtoMember(17)]
        public string OwnerName;
        [ProtoMember(18)]
        public string OwnerPhone;
        [ProtoMember(19)]
        public string AddTime;

        /// <summary>房源图、户型图、小区图合在一起</summary>
        public List<HouseImage> AllImagesWithoutDefault
        {
            get
            {
                // The result is a new list, so adding to it leaves the house alone, but it holds
                // the same image objects. SaveHouseData changes LocalImage through it, and the
                // house sees the new paths.
                List<HouseImage> ret = new List<HouseImage>(Images);
                ret.AddRange(HouseTypeImages);
                ret.AddRange(AreaImages);
                return ret;
            }
        }

        /// <summary>按导出项标题取值</summary>
        public string GetField(string title)
        {
            switch (title)
            {
                case "标题": return Title;
                case "小区名称": return AreaName;
                case "户型": return HouseType;
                case "面积": return Acreage;
                case "价格": return Price;
                case "朝向": return Orientation;
                case "楼层": return Floor;
                case "装修": return Decoration;
                case "房龄": return HouseAge;
                case "房东": return OwnerName;
                case "房东电话": return OwnerPhone;
                case "添加时间": return AddTime;
            }
            // An unknown title gives null here and is ignored by SetField.
            return null;
        }

        /// <summary>按导出项标题赋值</summary>
        public void SetField(string title, string value)
        {
            switch (title)
            {
                case "标题": Title = value; break;
                case "小区名称": AreaName = value; break;
                case "户型": HouseType = value; break;
                case "面积": Acreage = value; break;
                case "价格": Price = value; break;
                case "朝向": Orientation = value; break;
                case "楼层": Floor = value; break;
                case "装修": Decoration = value; break;
                case "房龄": HouseAge = value; break;
                case "房东": OwnerName = value; break;
                case "房东电话": OwnerPhone = value; break;
                case "添加时间": AddTime = value; break;
            }
        }

        /// <summary>复制房源</summary>
        /// <param name="deep">是否连同图片列表一起复制</param>
        public HouseData Clone(bool deep)
        {
            // MemberwiseClone copies references, so with deep false the copy shares the three
            // image lists, and adding an image to one adds it to both.
            HouseData copy = (HouseData)MemberwiseClone();
            if (deep)
            {
                copy.Images = CloneImages(Images);
                copy.HouseTypeImages = CloneImages(HouseTypeImages);
                copy.AreaImages = CloneImages(AreaImages);
            }
            return copy;
        }

        static List<HouseImage> CloneImages(List<HouseImage> images)
        {
            List<HouseImage> ret = new List<HouseImage>(images.Count);
            foreach (HouseImage image in images)
            {
                // Each image is a new object, so changing LocalImage on the copy leaves the
                // original's path alone.
                ret.Add(new HouseImage { LocalImage = image.LocalImage, ImageType = image.ImageType });
            }
            return ret;
        }
    }
}
