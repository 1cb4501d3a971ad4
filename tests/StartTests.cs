/*
 * Checks the form's first state and its USB handling: a new form starts with a three-row
 * flowchart, a five-row Tool Box and the board connected. Clicking the USB picture twice
 * disconnects and then reconnects the board. A raw read on a link with no reply ends with an error
 * within a bounded time.
 */
using System.Threading.Tasks;
using System.Windows.Forms;
using Xunit;

namespace PCL6115_EV2.Tests
{
    public class StartTests
    {
        [Fact]
        public void Start_ShowsFlowchartToolBoxAndConnectedBoard()
        {
            using (var ui = new Ui())
            {
                var flow = ui.Get<DataGridView>("FlowChart");
                Assert.Equal(3, flow.Rows.Count);
                // The first and last rows carry the tags -10 and -20, with one separator row
                // between them.
                Assert.Equal(-10, flow[0, 0].Tag);
                Assert.Equal(-20, flow[0, 2].Tag);
                Assert.Equal(5, ui.Get<DataGridView>("dg_cur").Rows.Count);
                Assert.True(ui.Get<bool>("FTDI_on"));
                Assert.True(ui.Get<bool>("OnDevice"));
            }
        }

        [Fact]
        public void UsbPicture_DisconnectsThenReconnects()
        {
            using (var ui = new Ui())
            {
                ui.Click("p_UsbState_Click");
                Assert.False(ui.Get<bool>("FTDI_on"));
                ui.Click("p_UsbState_Click");
                Assert.True(ui.Get<bool>("FTDI_on"));
                Assert.Equal(0, ui.Get<int>("TimerFlag"));

                // A read with no reply from the board gives up with an error instead of waiting.
                var link = typeof(Form1).Assembly.GetType("PCL6115_EV2.clsFTDI");
                var args = new object[] { new byte[1024], 0u };
                // The read runs on another task so that the test can give up after 3 s instead of
                // blocking.
                var read = Task.Run(() => link.GetMethod("LSI_Read").Invoke(System.Activator.CreateInstance(link), args));
                Assert.True(read.Wait(3000));
                Assert.Equal(FTD2XX_NET.FTDI.FT_STATUS.FT_OTHER_ERROR, read.Result);
            }
        }
    }
}
