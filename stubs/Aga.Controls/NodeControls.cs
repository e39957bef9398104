// Stand-in for the TreeViewAdv library (Aga.Controls.Tree.NodeControls), which NuGet does not
// serve: the controls that draw one value of a node in a column. Only the members ObviTro calls.
using System;
using System.Drawing;
using System.Reflection;

namespace Aga.Controls.Tree.NodeControls
{
    /// <summary>
    /// Draws the value of the node's DataPropertyName (read by reflection from TreeNodeAdv.Tag)
    /// inside its ParentColumn, LeftMargin pixels after the previous control of that column.
    /// </summary>
    public abstract class NodeControl
    {
        #region Properties
        public string DataPropertyName { get; set; }

        public int LeftMargin { get; set; }

        public TreeColumn ParentColumn { get; set; }
        #endregion

        internal object GetValue(TreeNodeAdv node)
        {
            PropertyInfo property = node.Tag.GetType().GetProperty(DataPropertyName);
            return property == null ? null : property.GetValue(node.Tag, null);
        }

        /// <summary>
        /// Draws the value in bounds and returns the width it took.
        /// </summary>
        internal abstract int Draw(TreeViewAdv tree, TreeNodeAdv node, Graphics g, Rectangle bounds, Color textColor);
    }

    /// <summary>
    /// Shows the value as text; DrawText lets a handler change the colour row by row.
    /// </summary>
    public abstract class BaseTextControl : NodeControl
    {
        public event EventHandler<DrawEventArgs> DrawText;

        internal override int Draw(TreeViewAdv tree, TreeNodeAdv node, Graphics g, Rectangle bounds, Color textColor)
        {
            string text = Convert.ToString(GetValue(node));
            DrawEventArgs args = new DrawEventArgs(node) { TextColor = textColor };
            DrawText?.Invoke(this, args);
            using (StringFormat format = new StringFormat(StringFormatFlags.NoWrap) { LineAlignment = StringAlignment.Center, Trimming = StringTrimming.EllipsisCharacter })
            using (Brush brush = new SolidBrush(args.TextColor))
            {
                g.DrawString(text, tree.Font, brush, bounds, format);
                return (int)Math.Ceiling(g.MeasureString(text, tree.Font).Width);
            }
        }
    }

    public class NodeTextBox : BaseTextControl
    {
        /// <summary>
        /// Kept for the designer; typing does not search.
        /// </summary>
        public bool IncrementalSearchEnabled { get; set; }
    }

    /// <summary>
    /// Shows an Image value at its own size, cut to the cell (ImageScaleMode.Clip).
    /// </summary>
    public class NodeIcon : NodeControl
    {
        public ImageScaleMode ScaleMode { get; set; }

        internal override int Draw(TreeViewAdv tree, TreeNodeAdv node, Graphics g, Rectangle bounds, Color textColor)
        {
            Image image = GetValue(node) as Image;
            if (image == null)
            {
                return 0;
            }
            g.DrawImage(image, bounds.X, bounds.Y + (bounds.Height - image.Height) / 2, image.Width, image.Height);
            return image.Width;
        }
    }

    /// <summary>
    /// Raised before a text control draws one node; set TextColor to change its colour.
    /// </summary>
    public class DrawEventArgs : EventArgs
    {
        internal DrawEventArgs(TreeNodeAdv node)
        {
            Node = node;
        }

        public TreeNodeAdv Node { get; private set; }

        public Color TextColor { get; set; }
    }
}
