// Stand-in for the third-party wizard control's page header (Gui.Wizard), which no package
// registry serves: a title, a description and an image across the top of a page.
using System.Drawing;
using System.Windows.Forms;

namespace Gui.Wizard
{
    public class Header : UserControl
    {
        private readonly Label title = new Label { Dock = DockStyle.Top, Height = 24, Padding = new Padding(8, 6, 0, 0) };
        private readonly Label description = new Label { Dock = DockStyle.Fill, Padding = new Padding(24, 4, 0, 0) };
        private readonly PictureBox picture = new PictureBox { Dock = DockStyle.Right, Width = 64, SizeMode = PictureBoxSizeMode.CenterImage };

        public Header()
        {
            Dock = DockStyle.Top;
            Height = 64;
            title.Font = new Font(Font, FontStyle.Bold);
            Controls.AddRange(new Control[] { description, title, picture });
        }

        public string Title
        {
            get { return title.Text; }
            set { title.Text = value; }
        }

        public string Description
        {
            get { return description.Text; }
            set { description.Text = value; }
        }

        public Image Image
        {
            get { return picture.Image; }
            set { picture.Image = value; }
        }
    }
}
