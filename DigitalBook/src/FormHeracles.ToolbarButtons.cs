/*
 * Swaps each toolbar button's image on hover. MouseEnter shows the _over picture and MouseLeave
 * restores the plain one, and both take the b_ version when BigTrue is set. Every handler first
 * returns untouched when CurrentWindowState is 3, so no image changes in that state. Each leave
 * handler that has a button code compares it with ToolClicked and returns early on a match, so the
 * matching button keeps the image it had when the pointer left. tool1 buttons use codes 1 to 11
 * and 13, and tool2 buttons use 21 to 27. tool1_icon14 to 16 take their pictures from the
 * tool2_icon08 to 10 resources and have no code.
 */
using AxShockwaveFlashObjects;
using Datalogics.PDFL;
using SHDocVw;
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.ServiceModel;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace DigitalBook
{
    partial class FormHeracles : Form
    {
        /// <summary>
        /// First toolbar strip; each button's ToolClicked code is the number in its name, so
        /// tool1_icon07 uses 7.
        /// </summary>
        private System.Windows.Forms.ToolStripButton tool1_icon01;
        private System.Windows.Forms.ToolStripButton tool1_icon02;
        private System.Windows.Forms.ToolStripButton tool1_icon03;
        private System.Windows.Forms.ToolStripButton tool1_icon04;
        private System.Windows.Forms.ToolStripButton tool1_icon05;
        private System.Windows.Forms.ToolStripButton tool1_icon06;
        private System.Windows.Forms.ToolStripButton tool1_icon07;
        private System.Windows.Forms.ToolStripButton tool1_icon08;
        private System.Windows.Forms.ToolStripButton tool1_icon09;
        private System.Windows.Forms.ToolStripButton tool1_icon10;
        private System.Windows.Forms.ToolStripButton tool1_icon11;

        /// <summary>
        /// Second toolbar strip; each button's ToolClicked code is 20 plus the number in its name,
        /// so tool2_icon03 uses 23.
        /// </summary>
        private System.Windows.Forms.ToolStripButton tool2_icon01;
        private System.Windows.Forms.ToolStripButton tool2_icon02;
        private System.Windows.Forms.ToolStripButton tool2_icon03;
        /// <summary>
        /// These three buttons are public, so code outside this class can reach them, unlike the
        /// other buttons declared here.
        /// </summary>
        public System.Windows.Forms.ToolStripButton tool2_icon04;
        public System.Windows.Forms.ToolStripButton tool2_icon05;
        public System.Windows.Forms.ToolStripButton tool2_icon06;
        private System.Windows.Forms.ToolStripButton tool2_icon07;

        /// <summary>
        /// tool1_icon13 uses code 13, while tool1_icon14 to 16 show tool2_icon08 to 10 images and
        /// check no code.
        /// </summary>
        private System.Windows.Forms.ToolStripButton tool1_icon13;
        private System.Windows.Forms.ToolStripButton tool1_icon14;
        private System.Windows.Forms.ToolStripButton tool1_icon15;
        private System.Windows.Forms.ToolStripButton tool1_icon16;

        /// <summary>
        /// Holds the code of the button whose image MouseLeave must leave alone; the starting 0
        /// matches no handler, so at first every leave restores the plain image.
        /// </summary>
        private int ToolClicked = 0;
        /// <summary>
        /// Every handler here returns at once when this is 3, freezing all toolbar images; the
        /// starting 0 lets hover changes run.
        /// </summary>
        private int CurrentWindowState = 0;        





        #region 도구버튼에 관한 메소드
        /// <summary>
        /// Enter handlers check no ToolClicked code, so even the recorded button gets its _over
        /// image set again on entry.
        /// </summary>
        private void tool1_icon01_MouseEnter(object sender, EventArgs e)
        {
            // Checked before anything else so that no image is touched while the state is 3.
            if (CurrentWindowState == 3) return;
            // BigTrue picks the image set; with BigTrue false this button gets tool1_icon01_over,
            // with it true b_tool1_icon01_over.
            if (BigTrue == true) tool1_icon01.Image = DigitalBook.Properties.Resources.b_tool1_icon01_over;
            else tool1_icon01.Image = DigitalBook.Properties.Resources.tool1_icon01_over;
        }

        /// <summary>
        /// Puts the plain image back on leave unless this button is the one recorded in
        /// ToolClicked.
        /// </summary>
        private void tool1_icon01_MouseLeave(object sender, EventArgs e)
        {
            if (CurrentWindowState == 3) return;
            // With ToolClicked equal to 1 the method returns here, so the _over image set on entry
            // stays after the pointer leaves.
            if (ToolClicked == 1) return;
            if (BigTrue == true) tool1_icon01.Image = DigitalBook.Properties.Resources.b_tool1_icon01;
            else tool1_icon01.Image = DigitalBook.Properties.Resources.tool1_icon01;
        }

        /// <summary>
        /// Same enter steps as tool1_icon01, applied to the second button of the first strip.
        /// </summary>
        private void tool1_icon02_MouseEnter(object sender, EventArgs e)
        {
            if (CurrentWindowState == 3) return;
            if (BigTrue == true) tool1_icon02.Image = DigitalBook.Properties.Resources.b_tool1_icon02_over;
            else tool1_icon02.Image = DigitalBook.Properties.Resources.tool1_icon02_over;
        }

        private void tool1_icon02_MouseLeave(object sender, EventArgs e)
        {
            if (CurrentWindowState == 3) return;
            // Code 2 ties this button to ToolClicked; any other value, including 0, lets the
            // normal image come back.
            if (ToolClicked == 2) return;
            if (BigTrue == true) tool1_icon02.Image = DigitalBook.Properties.Resources.b_tool1_icon02;
            else tool1_icon02.Image = DigitalBook.Properties.Resources.tool1_icon02;
        }

        private void tool1_icon03_MouseEnter(object sender, EventArgs e)
        {
            // The state check comes first in enter handlers too, so hovering in state 3 never
            // shows an _over image.
            if (CurrentWindowState == 3) return;
            if (BigTrue == true) tool1_icon03.Image = DigitalBook.Properties.Resources.b_tool1_icon03_over;
            else tool1_icon03.Image = DigitalBook.Properties.Resources.tool1_icon03_over;
        }

        private void tool1_icon03_MouseLeave(object sender, EventArgs e)
        {
            if (CurrentWindowState == 3) return;
            // With ToolClicked 3 and BigTrue true, b_tool1_icon03_over stays after leave; with
            // ToolClicked 4 this line runs and b_tool1_icon03 returns.
            if (ToolClicked == 3) return;
            if (BigTrue == true) tool1_icon03.Image = DigitalBook.Properties.Resources.b_tool1_icon03;
            else tool1_icon03.Image = DigitalBook.Properties.Resources.tool1_icon03;
        }

        private void tool1_icon04_MouseEnter(object sender, EventArgs e)
        {
            if (CurrentWindowState == 3) return;
            if (BigTrue == true) tool1_icon04.Image = DigitalBook.Properties.Resources.b_tool1_icon04_over;
            else tool1_icon04.Image = DigitalBook.Properties.Resources.tool1_icon04_over;
        }

        private void tool1_icon04_MouseLeave(object sender, EventArgs e)
        {
            if (CurrentWindowState == 3) return;
            // Code 4; only this button's leave handler compares ToolClicked with 4.
            if (ToolClicked == 4) return;
            if (BigTrue == true) tool1_icon04.Image = DigitalBook.Properties.Resources.b_tool1_icon04;
            else tool1_icon04.Image = DigitalBook.Properties.Resources.tool1_icon04;
        }

        private void tool1_icon05_MouseEnter(object sender, EventArgs e)
        {
            if (CurrentWindowState == 3) return;
            if (BigTrue == true) tool1_icon05.Image = DigitalBook.Properties.Resources.b_tool1_icon05_over;
            else tool1_icon05.Image = DigitalBook.Properties.Resources.tool1_icon05_over;
        }

        private void tool1_icon05_MouseLeave(object sender, EventArgs e)
        {
            if (CurrentWindowState == 3) return;
            // Code 5 keeps the fifth button's image in place after leave while it is recorded.
            if (ToolClicked == 5) return;
            if (BigTrue == true) tool1_icon05.Image = DigitalBook.Properties.Resources.b_tool1_icon05;
            else tool1_icon05.Image = DigitalBook.Properties.Resources.tool1_icon05;
        }

        private void tool1_icon06_MouseEnter(object sender, EventArgs e)
        {
            if (CurrentWindowState == 3) return;
            if (BigTrue == true) tool1_icon06.Image = DigitalBook.Properties.Resources.b_tool1_icon06_over;
            else tool1_icon06.Image = DigitalBook.Properties.Resources.tool1_icon06_over;
        }

        private void tool1_icon06_MouseLeave(object sender, EventArgs e)
        {
            if (CurrentWindowState == 3) return;
            // Code 6; a recorded sixth button keeps its image, every other tool1 button resets on
            // leave.
            if (ToolClicked == 6) return;
            if (BigTrue == true) tool1_icon06.Image = DigitalBook.Properties.Resources.b_tool1_icon06;
            else tool1_icon06.Image = DigitalBook.Properties.Resources.tool1_icon06;
        }

        private void tool1_icon07_MouseEnter(object sender, EventArgs e)
        {
            if (CurrentWindowState == 3) return;
            if (BigTrue == true) tool1_icon07.Image = DigitalBook.Properties.Resources.b_tool1_icon07_over;
            else tool1_icon07.Image = DigitalBook.Properties.Resources.tool1_icon07_over;
        }

        private void tool1_icon07_MouseLeave(object sender, EventArgs e)
        {
            if (CurrentWindowState == 3) return;
            // Code 7; matching returns early, before BigTrue is even read.
            if (ToolClicked == 7) return;
            if (BigTrue == true) tool1_icon07.Image = DigitalBook.Properties.Resources.b_tool1_icon07;
            else tool1_icon07.Image = DigitalBook.Properties.Resources.tool1_icon07;
        }

        private void tool1_icon08_MouseEnter(object sender, EventArgs e)
        {
            if (CurrentWindowState == 3) return;
            if (BigTrue == true) tool1_icon08.Image = DigitalBook.Properties.Resources.b_tool1_icon08_over;
            else tool1_icon08.Image = DigitalBook.Properties.Resources.tool1_icon08_over;
        }

        private void tool1_icon08_MouseLeave(object sender, EventArgs e)
        {
            if (CurrentWindowState == 3) return;
            // Code 8 guards the eighth button.
            if (ToolClicked == 8) return;
            if (BigTrue == true) tool1_icon08.Image = DigitalBook.Properties.Resources.b_tool1_icon08;
            else tool1_icon08.Image = DigitalBook.Properties.Resources.tool1_icon08;
        }

        private void tool1_icon09_MouseEnter(object sender, EventArgs e)
        {
            if (CurrentWindowState == 3) return;
            if (BigTrue == true) tool1_icon09.Image = DigitalBook.Properties.Resources.b_tool1_icon09_over;
            else tool1_icon09.Image = DigitalBook.Properties.Resources.tool1_icon09_over;
        }

        private void tool1_icon09_MouseLeave(object sender, EventArgs e)
        {
            if (CurrentWindowState == 3) return;
            // Code 9 guards the ninth button.
            if (ToolClicked == 9) return;
            if (BigTrue == true) tool1_icon09.Image = DigitalBook.Properties.Resources.b_tool1_icon09;
            else tool1_icon09.Image = DigitalBook.Properties.Resources.tool1_icon09;
        }

        private void tool1_icon10_MouseEnter(object sender, EventArgs e)
        {
            if (CurrentWindowState == 3) return;
            if (BigTrue == true) tool1_icon10.Image = DigitalBook.Properties.Resources.b_tool1_icon10_over;
            else tool1_icon10.Image = DigitalBook.Properties.Resources.tool1_icon10_over;
        }

        private void tool1_icon10_MouseLeave(object sender, EventArgs e)
        {
            if (CurrentWindowState == 3) return;
            // Code 10; the code is compared as a whole number, so ToolClicked 1 does not match
            // here.
            if (ToolClicked == 10) return;
            if (BigTrue == true) tool1_icon10.Image = DigitalBook.Properties.Resources.b_tool1_icon10;
            else tool1_icon10.Image = DigitalBook.Properties.Resources.tool1_icon10;
        }

        private void tool1_icon11_MouseEnter(object sender, EventArgs e)
        {
            if (CurrentWindowState == 3) return;
            if (BigTrue == true) tool1_icon11.Image = DigitalBook.Properties.Resources.b_tool1_icon11_over;
            else tool1_icon11.Image = DigitalBook.Properties.Resources.tool1_icon11_over;
        }

        private void tool1_icon11_MouseLeave(object sender, EventArgs e)
        {
            if (CurrentWindowState == 3) return;
            // Code 11 is the highest code on the first strip before the jump to 13.
            if (ToolClicked == 11) return;
            if (BigTrue == true) tool1_icon11.Image = DigitalBook.Properties.Resources.b_tool1_icon11;
            else tool1_icon11.Image = DigitalBook.Properties.Resources.tool1_icon11;
        }

        /// <summary>
        /// Handlers for the second strip follow the same steps as the first, with their codes
        /// shifted by 20.
        /// </summary>
        private void tool2_icon01_MouseEnter(object sender, EventArgs e)
        {
            if (CurrentWindowState == 3) return;
            if (BigTrue == true) tool2_icon01.Image = DigitalBook.Properties.Resources.b_tool2_icon01_over;
            else tool2_icon01.Image = DigitalBook.Properties.Resources.tool2_icon01_over;
        }

        private void tool2_icon01_MouseLeave(object sender, EventArgs e)
        {
            if (CurrentWindowState == 3) return;
            // Code 21, not 1, so a ToolClicked of 1 keeps tool1_icon01 lit while this button still
            // resets on leave.
            if (ToolClicked == 21) return;
            if (BigTrue == true) tool2_icon01.Image = DigitalBook.Properties.Resources.b_tool2_icon01;
            else tool2_icon01.Image = DigitalBook.Properties.Resources.tool2_icon01;
        }

        private void tool2_icon02_MouseEnter(object sender, EventArgs e)
        {
            if (CurrentWindowState == 3) return;
            if (BigTrue == true) tool2_icon02.Image = DigitalBook.Properties.Resources.b_tool2_icon02_over;
            else tool2_icon02.Image = DigitalBook.Properties.Resources.tool2_icon02_over;
        }

        private void tool2_icon02_MouseLeave(object sender, EventArgs e)
        {
            if (CurrentWindowState == 3) return;
            // Code 22 guards tool2_icon02.
            if (ToolClicked == 22) return;
            if (BigTrue == true) tool2_icon02.Image = DigitalBook.Properties.Resources.b_tool2_icon02;
            else tool2_icon02.Image = DigitalBook.Properties.Resources.tool2_icon02;
        }

        private void tool2_icon03_MouseEnter(object sender, EventArgs e)
        {
            if (CurrentWindowState == 3) return;
            if (BigTrue == true) tool2_icon03.Image = DigitalBook.Properties.Resources.b_tool2_icon03_over;
            else tool2_icon03.Image = DigitalBook.Properties.Resources.tool2_icon03_over;
        }

        private void tool2_icon03_MouseLeave(object sender, EventArgs e)
        {
            if (CurrentWindowState == 3) return;
            // Code 23 guards tool2_icon03.
            if (ToolClicked == 23) return;
            if (BigTrue == true) tool2_icon03.Image = DigitalBook.Properties.Resources.b_tool2_icon03;
            else tool2_icon03.Image = DigitalBook.Properties.Resources.tool2_icon03;
        }

        private void tool2_icon04_MouseEnter(object sender, EventArgs e)
        {
            // tool2_icon04 is public, but its hover images are still switched only here, under the
            // same state and BigTrue checks.
            if (CurrentWindowState == 3) return;
            if (BigTrue == true) tool2_icon04.Image = DigitalBook.Properties.Resources.b_tool2_icon04_over;
            else tool2_icon04.Image = DigitalBook.Properties.Resources.tool2_icon04_over;
        }

        private void tool2_icon04_MouseLeave(object sender, EventArgs e)
        {
            if (CurrentWindowState == 3) return;
            // Code 24; with ToolClicked 24 the image chosen on entry stays, whichever size set
            // BigTrue selected then.
            if (ToolClicked == 24) return;
            if (BigTrue == true) tool2_icon04.Image = DigitalBook.Properties.Resources.b_tool2_icon04;
            else tool2_icon04.Image = DigitalBook.Properties.Resources.tool2_icon04;
        }

        private void tool2_icon05_MouseEnter(object sender, EventArgs e)
        {
            if (CurrentWindowState == 3) return;
            if (BigTrue == true) tool2_icon05.Image = DigitalBook.Properties.Resources.b_tool2_icon05_over;
            else tool2_icon05.Image = DigitalBook.Properties.Resources.tool2_icon05_over;
        }

        private void tool2_icon05_MouseLeave(object sender, EventArgs e)
        {
            if (CurrentWindowState == 3) return;
            // Code 25 guards the public tool2_icon05.
            if (ToolClicked == 25) return;
            if (BigTrue == true) tool2_icon05.Image = DigitalBook.Properties.Resources.b_tool2_icon05;
            else tool2_icon05.Image = DigitalBook.Properties.Resources.tool2_icon05;
        }

        private void tool2_icon06_MouseEnter(object sender, EventArgs e)
        {
            if (CurrentWindowState == 3) return;
            if (BigTrue == true) tool2_icon06.Image = DigitalBook.Properties.Resources.b_tool2_icon06_over;
            else tool2_icon06.Image = DigitalBook.Properties.Resources.tool2_icon06_over;
        }

        private void tool2_icon06_MouseLeave(object sender, EventArgs e)
        {
            if (CurrentWindowState == 3) return;
            // Code 26 guards the public tool2_icon06.
            if (ToolClicked == 26) return;
            if (BigTrue == true) tool2_icon06.Image = DigitalBook.Properties.Resources.b_tool2_icon06;
            else tool2_icon06.Image = DigitalBook.Properties.Resources.tool2_icon06;
        }

        private void tool2_icon07_MouseEnter(object sender, EventArgs e)
        {
            if (CurrentWindowState == 3) return;
            if (BigTrue == true) tool2_icon07.Image = DigitalBook.Properties.Resources.b_tool2_icon07_over;
            else tool2_icon07.Image = DigitalBook.Properties.Resources.tool2_icon07_over;
        }

        private void tool2_icon07_MouseLeave(object sender, EventArgs e)
        {
            if (CurrentWindowState == 3) return;
            // Code 27 is the last code on the second strip.
            if (ToolClicked == 27) return;
            if (BigTrue == true) tool2_icon07.Image = DigitalBook.Properties.Resources.b_tool2_icon07;
            else tool2_icon07.Image = DigitalBook.Properties.Resources.tool2_icon07;            
        }

        private void tool1_icon14_MouseEnter(object sender, EventArgs e)
        {
            if (CurrentWindowState == 3) return;
            // This tool1 button takes the tool2_icon08 pictures, in both the b_ and the normal
            // size.
            if (BigTrue == true) tool1_icon14.Image = DigitalBook.Properties.Resources.b_tool2_icon08_over;
            else tool1_icon14.Image = DigitalBook.Properties.Resources.tool2_icon08_over;
        }

        private void tool1_icon14_MouseLeave(object sender, EventArgs e)
        {
            // This leave handler has no ToolClicked check, so leaving always puts back
            // tool2_icon08 or b_tool2_icon08 whatever tool is recorded.
            if (CurrentWindowState == 3) return;
            if (BigTrue == true) tool1_icon14.Image = DigitalBook.Properties.Resources.b_tool2_icon08;
            else tool1_icon14.Image = DigitalBook.Properties.Resources.tool2_icon08;
        }

        private void tool1_icon15_MouseEnter(object sender, EventArgs e)
        {
            if (CurrentWindowState == 3) return;
            // tool1_icon15 is drawn with the tool2_icon09 pictures.
            if (BigTrue == true) tool1_icon15.Image = DigitalBook.Properties.Resources.b_tool2_icon09_over;
            else tool1_icon15.Image = DigitalBook.Properties.Resources.tool2_icon09_over;
        }

        private void tool1_icon15_MouseLeave(object sender, EventArgs e)
        {
            // Again no ToolClicked check, so only state 3 can stop the plain image from coming
            // back.
            if (CurrentWindowState == 3) return;
            if (BigTrue == true) tool1_icon15.Image = DigitalBook.Properties.Resources.b_tool2_icon09;
            else tool1_icon15.Image = DigitalBook.Properties.Resources.tool2_icon09;
        }


        private void tool1_icon16_MouseEnter(object sender, EventArgs e)
        {
            if (CurrentWindowState == 3) return;
            // tool1_icon16 is drawn with the tool2_icon10 pictures.
            if (BigTrue == true) tool1_icon16.Image = DigitalBook.Properties.Resources.b_tool2_icon10_over;
            else tool1_icon16.Image = DigitalBook.Properties.Resources.tool2_icon10_over;
        }

        private void tool1_icon16_MouseLeave(object sender, EventArgs e)
        {
            // Like the other two buttons here that use tool2 pictures, this one resets on every
            // leave outside state 3.
            if (CurrentWindowState == 3) return;
            if (BigTrue == true) tool1_icon16.Image = DigitalBook.Properties.Resources.b_tool2_icon10;
            else tool1_icon16.Image = DigitalBook.Properties.Resources.tool2_icon10;
        }

        //펜버튼(13번)
        private void tool1_icon13_MouseEnter(object sender, EventArgs e)
        {
            // Unlike tool1_icon14 to 16, this button uses its own tool1_icon13 pictures.
            if (CurrentWindowState == 3) return;
            if (BigTrue == true) tool1_icon13.Image = DigitalBook.Properties.Resources.b_tool1_icon13_over;
            else tool1_icon13.Image = DigitalBook.Properties.Resources.tool1_icon13_over;
        }

        private void tool1_icon13_MouseLeave(object sender, EventArgs e)
        {
            if (CurrentWindowState == 3) return;
            // Code 13; no handler here uses 12, so a ToolClicked of 12 would keep no button's
            // image.
            if (ToolClicked == 13) return;
            if (BigTrue == true) tool1_icon13.Image = DigitalBook.Properties.Resources.b_tool1_icon13;
            else tool1_icon13.Image = DigitalBook.Properties.Resources.tool1_icon13;
        }
        #endregion
    }
}
