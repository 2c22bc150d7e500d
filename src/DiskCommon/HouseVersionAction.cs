/*
 * Kind of change stored with a local version; Update is its only value.
 */
namespace DiskCommon
{
    /// <summary>房屋数据变化类型</summary>
    public enum HouseVersionAction
    {
        Update
    }
}
