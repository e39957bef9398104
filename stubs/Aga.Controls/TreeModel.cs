// Stand-in for the TreeViewAdv library (Aga.Controls.Tree), which NuGet does not serve: the model
// side, TreeModel and Node. Only the members ObviTro calls are here.
using System;
using System.Collections.ObjectModel;
using System.Drawing;

namespace Aga.Controls.Tree
{
    /// <summary>
    /// A tree of Nodes under a hidden root. Adding or removing a node anywhere, or giving one a new
    /// image, raises StructureChanged so the views showing the model rebuild their rows.
    /// </summary>
    public class TreeModel
    {
        #region Fields
        private readonly Node _root;
        #endregion

        #region Constructor
        public TreeModel()
        {
            _root = new Node();
            _root.Model = this;
        }
        #endregion

        #region Properties and events
        /// <summary>
        /// The top-level nodes.
        /// </summary>
        public Collection<Node> Nodes
        {
            get { return _root.Nodes; }
        }

        public event EventHandler StructureChanged;
        #endregion

        internal void OnStructureChanged()
        {
            StructureChanged?.Invoke(this, EventArgs.Empty);
        }
    }

    /// <summary>
    /// One model node; subclasses add the properties the node controls show (DataPropertyName).
    /// </summary>
    public class Node
    {
        #region Fields
        private Image _image;
        #endregion

        #region Constructor
        public Node()
        {
            Nodes = new NodeCollection(this);
        }
        #endregion

        #region Properties
        public Collection<Node> Nodes { get; private set; }

        /// <summary>
        /// The node holding this one (the model's hidden root for top-level nodes).
        /// </summary>
        public Node Parent { get; private set; }

        public object Tag { get; set; }

        public Image Image
        {
            get { return _image; }
            set
            {
                _image = value;
                NotifyModel();
            }
        }

        /// <summary>
        /// Set on the hidden root only.
        /// </summary>
        internal TreeModel Model { get; set; }
        #endregion

        private void NotifyModel()
        {
            Node root = this;
            while (root.Parent != null)
            {
                root = root.Parent;
            }
            root.Model?.OnStructureChanged();
        }

        /// <summary>
        /// Keeps Parent up to date and tells the model about every change.
        /// </summary>
        private class NodeCollection : Collection<Node>
        {
            private readonly Node _owner;

            public NodeCollection(Node owner)
            {
                _owner = owner;
            }

            protected override void InsertItem(int index, Node item)
            {
                item.Parent = _owner;
                base.InsertItem(index, item);
                _owner.NotifyModel();
            }

            protected override void RemoveItem(int index)
            {
                this[index].Parent = null;
                base.RemoveItem(index);
                _owner.NotifyModel();
            }

            protected override void ClearItems()
            {
                foreach (Node node in this)
                {
                    node.Parent = null;
                }
                base.ClearItems();
                _owner.NotifyModel();
            }
        }
    }
}
