/*
 * Presents this module's permission keys as a check list for editing a set of rights. The
 * constructor adds one item per key from ModuleLaunchAPP.PopedomKeys, checks the items whose keys
 * are already in the original set, and records the keys in _Keys in the same order. SelectedKey
 * maps checked item positions back to keys.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows.Forms;
using GarleRo.SYBEDOR.ALL.PST.ABase;

namespace GarleRo.SYBEDOR.APP.CNF.Pst.CstAPP
{
    /// <summary>
    /// 系统管理模块的权限设置界面：列出本模块的权限键，勾选的即为选择的键
    /// </summary>
    public class AppPopedomOpUI : UserControl, IPopedomOpUI
    {
        private CheckedListBox zmPopedomList;
        /// <summary>
        /// Parallel to the list items by index: item i shows the text for _Keys[i], so an item must
        /// only ever be added together with its key.
        /// </summary>
        private List<string> _Keys = new List<string>();

        public AppPopedomOpUI(IModuleLaunch moduleLaunch, ReadOnlyCollection<string> originalKey)
        {
            this.ModuleLaunch = moduleLaunch;
            this.OriginalKey = originalKey;
            this.zmPopedomList = new CheckedListBox();
            this.zmPopedomList.Dock = DockStyle.Fill;
            this.zmPopedomList.CheckOnClick = true;
            this.Dock = DockStyle.Fill;
            this.Controls.Add(this.zmPopedomList);
            foreach (KeyValuePair<string, string> item in ModuleLaunchAPP.PopedomKeys())
            {
                _Keys.Add(item.Key);
                this.zmPopedomList.Items.Add(item.Value, originalKey.Contains(item.Key));
            }
        }

        public IModuleLaunch ModuleLaunch { get; private set; }

        public ReadOnlyCollection<string> OriginalKey { get; private set; }

        public Control AsShowUI { get { return this; } }

        /// <summary>
        /// The result follows list order, not the order of the original keys.
        /// </summary>
        public ReadOnlyCollection<string> SelectedKey()
        {
            List<string> keys = new List<string>();
            for (int i = 0; i < _Keys.Count; i++)
            {
                if (this.zmPopedomList.GetItemChecked(i))
                {
                    keys.Add(_Keys[i]);
                }
            }
            return keys.AsReadOnly();
        }

        public bool UIEnabled
        {
            get { return this.zmPopedomList.Enabled; }
            // Only the list is enabled or disabled; the control itself stays enabled.
            set { this.zmPopedomList.Enabled = value; }
        }
    }
}
