using System;
using System.Windows.Forms;

namespace ZendeLia
{
    /// <summary>
    /// Holds MovablePanels. The order the user gave them is kept per user, under the form's name
    /// plus this layout's name.
    /// </summary>
    public class MovableFlowLayout : FlowLayoutPanel
    {
        public bool SaveLayout()
        {
            string[] order = new string[Controls.Count];
            for (int i = 0; i < Controls.Count; i++) order[i] = Controls[i].Name;
            return dataUserInfo.SetItemData(dataUserInfo.Category.FlowLayout, FindForm().Name + Name, order);
        }

        /// <summary>
        /// Controls not named in the saved order keep their places after the named ones.
        /// </summary>
        public void LoadLayout()
        {
            string[] order = dataUserInfo.GetItemData(dataUserInfo.Category.FlowLayout, FindForm().Name + Name) as string[];
            if (order == null) return;
            int index = 0;
            foreach (string name in order)
            {
                Control c = Controls[name];
                if (c != null) Controls.SetChildIndex(c, index++);
            }
        }
    }
}
