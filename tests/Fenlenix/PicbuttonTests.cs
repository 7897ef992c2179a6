/*
 * Checks Picbutton's behaviour. Setting Checked adds a PictureBox child showing ImageCheckedSign,
 * and clearing it removes the child. Disabling the button suppresses Click.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using GarleRo.LIB.DNF.Fenlenix;
using Xunit;

namespace GarleRo.Tests.Fenlenix
{
    public class PicbuttonTests
    {
        /// <summary>
        /// Control has no public PerformClick, so its protected OnClick is called through
        /// reflection. Control.OnClick raises Click whether or not the control is enabled, so any
        /// suppression seen in the test comes from Picbutton.
        /// </summary>
        static void Click(Control c)
        {
            typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(c, new object[] { EventArgs.Empty });
        }

        [Fact]
        public void CheckedShowsTheSignAndDisabledSuppressesClick()
        {
            UiDriver.Run(() =>
            {
                using (Form form = new Form())
                using (Bitmap sign = new Bitmap(16, 16))
                {
                    Picbutton button = new Picbutton { Width = 80, Height = 40, ImageCheckedSign = sign };
                    form.Controls.Add(button);
                    form.Show();
                    int clicks = 0;
                    button.Click += (s, e) => clicks++;

                    button.Checked = true;
                    // Single throws unless checking added exactly one PictureBox child.
                    PictureBox mark = button.Controls.OfType<PictureBox>().Single();
                    Assert.Same(sign, mark.Image);
                    button.Checked = false;
                    Assert.Empty(button.Controls.OfType<PictureBox>());

                    Click(button);
                    Assert.Equal(1, clicks);
                    button.Enabled = false;
                    // The disabled button swallows the click and the count stays at 1. Re-enabling
                    // it lets the next click through.
                    Click(button);
                    Assert.Equal(1, clicks);
                    button.Enabled = true;
                    Click(button);
                    Assert.Equal(2, clicks);
                }
            });
        }
    }
}
