// Stand-in for the DevExpress XtraEditors controls, which are not served here: each is the plain
// Windows Forms control it looks like, with only the members that HTTP2OLE and its designer use.
using System.ComponentModel;
using System.Windows.Forms;

namespace DevExpress.XtraEditors
{
    public class XtraForm : Form
    {
    }

    public class MemoEdit : TextBox
    {
        public MemoEdit()
        {
            Multiline = true;
            ScrollBars = ScrollBars.Vertical;
            Properties = new RepositoryItemMemoEdit(this);
        }

        public RepositoryItemMemoEdit Properties { get; }

        public bool UseOptimizedRendering { get; set; }
    }

    /// <summary>
    /// The editor's settings; ReadOnly is the editor's own.
    /// </summary>
    public class RepositoryItemMemoEdit : ISupportInitialize
    {
        private readonly MemoEdit owner;

        public RepositoryItemMemoEdit(MemoEdit owner)
        {
            this.owner = owner;
        }

        public bool ReadOnly
        {
            get { return owner.ReadOnly; }
            set { owner.ReadOnly = value; }
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }

    public class GroupControl : GroupBox, ISupportInitialize
    {
        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }

    public class SimpleButton : Button
    {
    }
}
