using System.Windows.Forms;

namespace PCL6115_EV2
{
    /// <summary>
    /// Shows the board's counter. While this window is open, Form1 reads the counter on every
    /// timer tick (Counter_Read) and writes it to tb_X.
    /// </summary>
    public partial class Form3 : Form
    {
        Form1 hMain;

        public Form3(Form1 main)
        {
            InitializeComponent();
            hMain = main;
            hMain.CntRead_flag = 1;
        }

        private void Form3_FormClosed(object sender, FormClosedEventArgs e)
        {
            hMain.CntRead_flag = 0;
        }
    }
}
