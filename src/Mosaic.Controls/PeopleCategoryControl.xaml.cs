/*
 * WPF user control showing a one-character category title, held as the text of its TitleBlock
 * element.
 */
using System.Windows.Controls;


namespace Mosaic.Controls
{
    public partial class PeopleCategoryControl : UserControl
    {
        public char Title
        {
            // Empty text reads back as '\0'; otherwise only the first character is returned.
            get { return TitleBlock.Text.Length == 0 ? '\0' : TitleBlock.Text[0]; }
            set { TitleBlock.Text = value.ToString(); }
        }
        public PeopleCategoryControl()
        {
            InitializeComponent();
        }
    }
}
