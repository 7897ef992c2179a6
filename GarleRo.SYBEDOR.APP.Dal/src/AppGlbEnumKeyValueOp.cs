/*
 * Holds one shared snapshot of enum key/value records and answers lookups against it by scanning
 * the records in order. RenewalReadData replaces the snapshot, and because the field is static,
 * every instance of this class sees the new data. Until data is loaded the snapshot is empty, so
 * lookups return an empty list, an empty string or null. GetListForClass builds new objects for
 * its results, while the GetRobj overloads hand back the stored records themselves.
 */
using System.Collections.Generic;
using GarleRo.SYBEDOR.ALL.ABase;
using System.Collections.ObjectModel;

namespace GarleRo.SYBEDOR.APP.Dal
{
    public class AppGlbEnumKeyValueOp
    {
        /// <summary>
        /// Static, so it is shared by all instances. It starts as an empty collection rather than
        /// null, so the scans below work before any data is loaded.
        /// </summary>
        private static ReadOnlyCollection<AppGlbEnumKeyValueRobj> _RobjColl = new List<AppGlbEnumKeyValueRobj>().AsReadOnly();

        #region 构造函数
        /// <summary>
		/// 构造函数
		/// </summary>
        public AppGlbEnumKeyValueOp()
        {

        }
        #endregion

        #region void RenewalReadData(ReadOnlyCollection<AppGlbEnumKeyValueRobj> robjColl)
        /// <summary>
		/// 更新程序启动时读取的数据
		/// </summary>
        public void RenewalReadData(ReadOnlyCollection<AppGlbEnumKeyValueRobj> robjColl)
        {
            // Keeps the given reference as it is. If null is passed, every later foreach over the
            // collection throws.
            _RobjColl = robjColl;
        }
        #endregion
        #region List<AppGlbEnumKeyValueRobj> GetListForClass(int enumClass)
        /// <summary>
		/// 获取绑定数据（分类）
		/// </summary>
        public List<AppGlbEnumKeyValueRobj> GetListForClass(int enumClass)
        {
            List<AppGlbEnumKeyValueRobj> reList = new List<AppGlbEnumKeyValueRobj>();
            AppGlbEnumKeyValueRobj newRobj;
            foreach (AppGlbEnumKeyValueRobj robj in _RobjColl)
            {
                if (robj.EnumClass == enumClass)
                {
                    // Builds a new object filled from the matched record's dictionary form,
                    // instead of adding the stored record to the list.
                    newRobj = new AppGlbEnumKeyValueRobj();
                    newRobj.ConvertFormDict(robj.ConvertToDict());
                    reList.Add(newRobj);
                }
            }
            return reList;
        }
        #endregion

        #region string GetShowText(int id)
        /// <summary>
		/// 获取绑定内容
		/// </summary>
        public string GetShowText(int id)
        {
            // Returns an empty string when no record has this ID. If IDs repeat, the first match
            // in collection order wins.
            string reStr = "";
            foreach (AppGlbEnumKeyValueRobj robj in _RobjColl)
            {
                if (robj.ID == id)
                {
                    reStr = robj.ShowText;
                    break;
                }
            }
            return reStr;
        }
        #endregion
        #region AppGlbEnumKeyValueRobj GetRobj(int id)
        /// <summary>
		/// 获取对象
		/// </summary>
        public AppGlbEnumKeyValueRobj GetRobj(int id)
        {
            AppGlbEnumKeyValueRobj stRobj = null;
            foreach (AppGlbEnumKeyValueRobj robj in _RobjColl)
            {
                if (robj.ID == id)
                {
                    // Returns the stored instance rather than a new object. Returns null when
                    // nothing matches.
                    stRobj = robj;
                    break;
                }
            }
            return stRobj;
        }
        #endregion
        #region AppGlbEnumKeyValueRobj GetRobj(int enumClass, string showText)
        /// <summary>
		/// 获取对象
		/// </summary>
        public AppGlbEnumKeyValueRobj GetRobj(int enumClass, string showText)
        {
            AppGlbEnumKeyValueRobj stRobj = null;
            foreach (AppGlbEnumKeyValueRobj robj in _RobjColl)
            {
                // Both the class and the text must match. String equality here is ordinal and
                // case-sensitive.
                if (robj.EnumClass == enumClass && robj.ShowText == showText)
                {
                    stRobj = robj;
                    break;
                }
            }
            return stRobj;
        }
        #endregion
        #region AppGlbEnumKeyValueRobj GetRobj(string plusData)
        /// <summary>
		/// 获取对象
		/// </summary>
        public AppGlbEnumKeyValueRobj GetRobj(string plusData)
        {
            AppGlbEnumKeyValueRobj stRobj = null;
            foreach (AppGlbEnumKeyValueRobj robj in _RobjColl)
            {
                // Returns the first record whose PlusData equals the argument, or null when none
                // does.
                if (robj.PlusData == plusData)
                {
                    stRobj = robj;
                    break;
                }
            }
            return stRobj;
        }
        #endregion
    }
}
