using System.Windows.Controls;


namespace Mosaic.Controls
{
    public partial class PeopleCategoryControl : UserControl
    {
        public char Title
        {
            // Throws until a title is set, since TitleBlock starts empty.
            get { return TitleBlock.Text[0]; }
            set { TitleBlock.Text = value.ToString(); }
        }
        public PeopleCategoryControl()
        {
            InitializeComponent();
        }
    }
}
