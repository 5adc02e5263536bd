/*
 * A WPF user control whose constructor loads the layout declared in its XAML.
 */
using System.Windows.Controls;

namespace Mosaic.Core
{
    public partial class MosaicPeopleFeedControl : UserControl
    {
        public MosaicPeopleFeedControl()
        {
            this.InitializeComponent();
        }
    }
}
