using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Microsoft.Xna.Framework;

namespace Cleaner
{
    /// <summary>
    /// "Moje Obiekty": obiekty uzytkownika zapamietane w kategoriach, do ponownego wstawiania.
    /// </summary>
    public partial class ObiectHelper : Form
    {
        public Editor CurrentEditor;
        /// <summary>
        /// Plik z obiektami uzytkownika, zapisywany przez GameSerializer jako jeden UserGameGroup.
        /// </summary>
        public const string FilePatch = "Data/Editor/UserObiects.drv";
        public UserGameGroup MyGroup = new UserGameGroup();

        public ObiectHelper(Editor _Editor)
        {
            InitializeComponent();
            CurrentEditor = _Editor;
            LoadGroup();
        }

        /// <summary>
        /// A missing or unreadable file leaves an empty group, as DialogSystem and DiarySystem do.
        /// </summary>
        public void LoadGroup()
        {
            try
            {
                MyGroup = GameSerializer.Deserialize<UserGameGroup>(FilePatch, GameServices.StaticMemory);
            }
            catch
            {
                MyGroup = new UserGameGroup();
            }
            RefreshTree();
        }

        public void SaveGroup()
        {
            try
            {
                if (GameFiles.FolderExist("Data/Editor") == false)
                {
                    GameFiles.CreateFolder("Data/Editor");
                }
                GameSerializer.Serialize<UserGameGroup>(FilePatch, MyGroup);
            }
            catch
            {
                MessageBox.Show("Nieudana proba zapisu obiektow!");
            }
        }

        /// <summary>
        /// Categories are the top nodes, their items the child nodes; each node's Name is its key.
        /// </summary>
        public void RefreshTree()
        {
            ObTree.Nodes.Clear();
            foreach (KeyValuePair<string, UserGameObiects> C in MyGroup.CategoryLibray)
            {
                TreeNode Node = ObTree.Nodes.Add(C.Key, C.Key);
                foreach (KeyValuePair<string, UserGameItem> I in C.Value.ItemsLibray)
                {
                    Node.Nodes.Add(I.Key, I.Key);
                }
            }
            ObTree.ExpandAll();
        }

        /// <summary>
        /// Category of the selected node, whether the node is a category or one of its items.
        /// </summary>
        string SelectedCategory()
        {
            if (ObTree.SelectedNode == null) return "";
            if (ObTree.SelectedNode.Parent != null) return ObTree.SelectedNode.Parent.Name;
            return ObTree.SelectedNode.Name;
        }

        /// <summary>
        /// Makes a clone of the stored object the marker, centred on the camera view, and restores
        /// the random settings it was stored with.
        /// </summary>
        public void SetMarker(UserGameItem _Item)
        {
            IDrawAbleComponent Ob = (IDrawAbleComponent)((ICloneable)_Item.UserObiect).Clone();
            Rectangle Rect = Camera.CameraPosition;
            Ob.Position = new Vector2(Rect.X + Rect.Width / 2, Rect.Y + Rect.Height / 2);

            CurrentEditor.MyAction = EEdtorAction.MarkerMode;
            EditorControl.SelectedObiect = null;
            EditorControl.SelectedLigt = null;
            EditorControl.MarkerLight = null;
            EditorControl.MarkerObiect = Ob;
            CurrentEditor.ObiectGrid.SelectedObject = Ob;

            if (_Item.IsRandomEnabled)
                CurrentEditor.SetRandomParametrs(_Item.RandomTextureKey, _Item.RandomIndex);
            else
                CurrentEditor.UnsetRandom();
        }

        private void DodajKategorie_Click(object sender, EventArgs e)
        {
            if (Nazwa.Text.Trim() == "") return;
            if (MyGroup.AddCategory(Nazwa.Text.Trim()))
                RefreshTree();
        }

        /// <summary>
        /// Stores the selected object, or the marker when nothing is selected, in the selected
        /// category under the typed name.
        /// </summary>
        private void DodajObiekt_Click(object sender, EventArgs e)
        {
            if (Nazwa.Text.Trim() == "") return;
            IDrawAbleComponent Ob = EditorControl.SelectedObiect;
            if (Ob == null) Ob = EditorControl.MarkerObiect;
            string Icon = Ob != null ? Ob.GetType().Name : "";
            if (MyGroup.AddItem(SelectedCategory(), Nazwa.Text.Trim(), Icon, Ob, CurrentEditor))
                RefreshTree();
        }

        private void Usun_Click(object sender, EventArgs e)
        {
            if (ObTree.SelectedNode == null) return;
            bool Removed;
            if (ObTree.SelectedNode.Parent != null)
                Removed = MyGroup.RemoveItem(ObTree.SelectedNode.Parent.Name, ObTree.SelectedNode.Name);
            else
                Removed = MyGroup.RemoveCategory(ObTree.SelectedNode.Name);
            if (Removed) RefreshTree();
        }

        private void Zapisz_Click(object sender, EventArgs e)
        {
            SaveGroup();
        }

        private void ObTree_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            if (e.Node.Parent == null) return;
            UserGameItem Item = MyGroup.CategoryLibray[e.Node.Parent.Name].ItemsLibray[e.Node.Name];
            SetMarker(Item);
        }
    }
}
