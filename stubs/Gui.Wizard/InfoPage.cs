// Stand-in for the third-party wizard control's information page (Gui.Wizard), which no package
// registry serves: an image on the left, a title and a text, filling a welcome or finish page.
using System.Drawing;
using System.Windows.Forms;

namespace Gui.Wizard
{
    public class InfoPage : UserControl
    {
        private readonly Label title = new Label { Dock = DockStyle.Top, Height = 48, Padding = new Padding(12, 16, 0, 0) };
        private readonly Label text = new Label { Dock = DockStyle.Fill, Padding = new Padding(12, 8, 12, 0) };
        private readonly PictureBox picture = new PictureBox { Dock = DockStyle.Left, Width = 164, SizeMode = PictureBoxSizeMode.CenterImage };

        public InfoPage()
        {
            Dock = DockStyle.Fill;
            title.Font = new Font(Font.FontFamily, 12, FontStyle.Bold);
            Controls.AddRange(new Control[] { text, title, picture });
        }

        public string PageTitle
        {
            get { return title.Text; }
            set { title.Text = value; }
        }

        public string PageText
        {
            get { return text.Text; }
            set { text.Text = value; }
        }

        public Image Image
        {
            get { return picture.Image; }
            set { picture.Image = value; }
        }
    }
}
