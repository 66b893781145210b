/*
 * Records the starting bounds of a whole control tree in one shared instance, for later
 * proportional resizing.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace JiGuangPE.Common
{
    /// <summary>
    /// 记录控件的初始位置和大小，供按比例缩放使用
    /// </summary>
    public class AutoSizeFormClass
    {
        private static readonly AutoSizeFormClass instance = new AutoSizeFormClass();
        /// <summary>
        /// Bounds are keyed by control reference, so recording the same control again overwrites
        /// its earlier bounds.
        /// </summary>
        private readonly Dictionary<Control, Rectangle> initialBounds = new Dictionary<Control, Rectangle>();

        public static AutoSizeFormClass Instance
        {
            get { return instance; }
        }

        /// <summary>记录控件及其所有子控件的初始位置和大小</summary>
        public void GetInitializeSize(Control control)
        {
            initialBounds[control] = control.Bounds;
            // Recurses into every nested child, not just the direct ones.
            foreach (Control child in control.Controls) GetInitializeSize(child);
        }
    }
}
