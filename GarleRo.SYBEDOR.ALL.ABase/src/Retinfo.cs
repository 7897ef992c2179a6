/*
 * The result of an operation. In a default instance IsRight is false and Message reads "", because
 * the getter maps null to empty.
 */
namespace GarleRo.SYBEDOR.ALL.ABase
{
    /// <summary>
    /// 操作结果：是否成功、说明及附加数据
    /// </summary>
    public struct Retinfo
    {
        private string _Message;

        public bool IsRight { get; set; }

        /// <summary>
        /// 说明（未设置时为 ""）
        /// </summary>
        public string Message
        {
            get { return _Message ?? ""; }
            set { _Message = value; }
        }

        public string PlusStr { get; set; }

        public byte[] PlusObj { get; set; }
    }
}
