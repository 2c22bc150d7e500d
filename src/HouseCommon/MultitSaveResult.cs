/*
 * Outcome of a batch save: how many succeeded, and a message.
 */
namespace HouseCommon
{
    /// <summary>批量保存结果</summary>
    public class MultitSaveResult
    {
        public int SuccCount;
        public string Msg;
    }
}
