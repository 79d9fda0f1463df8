/*
 * Shows text in a modal frm_ToolWindow, optionally with a font size, and disposes the window once
 * it closes.
 */
namespace SolreTo
{
    class ToolTipClass
    {
        public static void toolTip(string toolText)
        {
            frm_ToolWindow toolwindow = new  frm_ToolWindow();
            toolwindow.toolTipText = toolText;
            // ShowDialog returns only after the window closes, so Dispose runs after the user
            // dismisses it.
            toolwindow.ShowDialog();    
            toolwindow.Dispose();
        }
        
        public static void toolTip(string toolText, int fontSize)
        {
            frm_ToolWindow toolwindow = new frm_ToolWindow();
            toolwindow.toolTipText = toolText;
            toolwindow.fontSize = fontSize;
            toolwindow.ShowDialog();
            toolwindow.Dispose();
        }
    }
}
