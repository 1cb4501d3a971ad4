using System.Windows.Forms;

namespace PCL6115_EV2
{
    public partial class Form2 : Form
    {
        public Form2()
        {
            // The labels start empty; being public, they can be filled from outside.
            InitializeComponent();
        }
    }
}
