/*
 * Gives tool strips a renderer whose colour table paints the menu item highlight, the item and
 * menu borders, and the tool strip border in one flat red. The selected-item gradient uses that
 * colour at both ends, so the highlight shows no gradient, and colours not overridden keep the
 * ProfessionalColorTable defaults.
 */
using System.Drawing;
using System.Windows.Forms;

namespace HDDLED
{
    public class MyRenderer : ToolStripProfessionalRenderer
    {
        public MyRenderer() : base(new MyColors()) { }
    }

    class MyColors : ProfessionalColorTable
    {
        public override Color MenuItemSelected
        {
            get { return Color.FromArgb(153, 51, 51); }
        }
        public override Color MenuItemBorder
        {
            get { return Color.FromArgb(153, 51, 51); }
        }
        public override Color MenuBorder
        {
            get { return Color.FromArgb(153, 51, 51); }
        }
        public override Color ToolStripBorder
        {
            get { return Color.FromArgb(153, 51, 51); }
        }
        public override Color MenuItemSelectedGradientBegin
        {
            get { return Color.FromArgb(153, 51, 51); }
        }
        public override Color MenuItemSelectedGradientEnd
        {
            get { return Color.FromArgb(153, 51, 51); }
        }
    }
}
