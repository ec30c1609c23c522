/*
 * Windows Forms button that hides its focus rectangle by always reporting focus cues off.
 */
namespace LanvoVia
{
    internal class NoFocusCueButton : System.Windows.Forms.Button
    {

        public NoFocusCueButton()
        {
        }

        protected override bool ShowFocusCues
        {
            get
            {
                return false;
            }
        }
    }
}
